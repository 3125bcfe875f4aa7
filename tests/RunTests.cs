/*
 * Tests for a single-player run: walls and caps from the spawner, taps and points, the money
 * label, game over, and what game over writes to PlayerPrefs and the leaderboard. Some tests play
 * with press, touch and wait commands. Others use the Points helper to send PlusOne directly and
 * then wait until the knife falls, which takes the run to game over without any walls.
 */
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class RunTests : GameTest
{
	/// <summary>
	/// With skin 0 no caps appear, and with skin 3 one cap is expected with each wall, so after two
	/// walls there are 0 or 2.
	/// </summary>
	[Theory]
	[InlineData(0, 0)]
	[InlineData(3, 1)]
	public void SpawnerSendsAWallEachIntervalWithACapForCapKnivesAndStopsAtGameOver(int skin, int caps)
	{
		PlayerPrefs.SetInt("SkinN", skin);
		Open("PlayButton");
		// The first tap starts the run. Two waits of 1.2 s give one wall, and a third wait gives
		// the second.
		Do("press WeGotIt", "wait 1.2", "press WeGotIt", "wait 1.2");
		Assert.Single(Under("Spawner", "Wall"));
		Assert.Equal(caps, Under("Spawner", "Cap").Length);
		Do("press WeGotIt", "wait 1.2");
		Assert.Equal(2, Under("Spawner", "Wall").Length);
		Assert.Equal(2 * caps, Under("Spawner", "Cap").Length);
		GameObject wall = Under("Spawner", "Wall")[0];
		Assert.InRange(wall.transform.position.x, -2, 7);
		// A WallTop touch ends the run. Over the next 3 s no wall is added and the first wall's x
		// stays exactly the same, so both spawning and scrolling have stopped.
		Do("touch Knife WallTop");
		float x = wall.transform.position.x;
		Do("wait 3");
		Assert.Equal(2, Under("Spawner", "Wall").Length);
		Assert.Equal(x, wall.transform.position.x);
	}

	[Fact]
	public void RunTapsScoresAGapWithMoneyAndEndsOnceOnAWall()
	{
		Open("PlayButton");
		Rigidbody2D knife = Find<Rigidbody2D>("Knife");
		Do("press WeGotIt", "wait 0.1");
		Assert.True(knife.velocity.y > 0 && knife.transform.position.y > 0);
		// rotateForce is expected to be drawn between -480.5 and -350.5.
		Assert.InRange(Find<OpponentsTap>("Knife").rotateForce, -480.5f, -350.5f);
		// A Gap touch gives one point. The first point pays $3, shown in the floating ScreenMoney
		// text, and the score appears padded as " 1" in one GUI and as "1" in the other.
		Do("wait 1.1", "press WeGotIt", "wait 0.4", "touch Knife Gap");
		ButtonsAndScore score = Score();
		Assert.Equal(1, score.Score);
		Assert.Equal(" 1", score.ScoreText.text);
		Assert.Equal("1", Find<MultiplayerGUI>("GUIScriptHolder").MyScoreText.text);
		Assert.Equal("+$3", Find<TextMesh>("ScreenMoney").text);
		// Two WallTop touches still count a single game over, since NumberToShowAd only reaches 1.
		// With cleared prefs, the total money equals the run's $3.
		Do("touch Knife WallTop", "touch Knife WallTop", "wait 1.1");
		Assert.Equal(1, ButtonsAndScore.NumberToShowAd);
		Assert.True(score.ReplayB.activeSelf);
		Assert.Equal("TOTAL MONEY $3", score.TotalMoney.text);
	}

	[Fact]
	public void EveryFourthPointRanksUpAndAPassScoresOnce()
	{
		Open("PlayButton");
		FirstWall();
		// Two Gap touches with no wait between them score once. The 0.32 s waits let each later
		// touch count, and the label pays 3 times the point number (point 2 gives +$6, point 3
		// gives +$9) until the fourth point, which shows Rank up! instead.
		Do("touch Knife Gap", "touch Knife Gap");
		Assert.Equal(1, Score().Score);
		for (int point = 2; point <= 4; point++)
		{
			Do("wait 0.32", "touch Knife Gap");
			Assert.Equal(point == 4 ? "Rank up!" : "+$" + 3 * point, Score().ScreenMoneyMesh.text);
		}
	}

	[Fact]
	public void CapIsCountedWithoutAPointAndSavedUnderTheKnife()
	{
		// Skin 12 stores its caps under CAP3, so the key follows knife 3 rather than the skin id.
		// The counter shows the stored count over 10.
		PlayerPrefs.SetInt("SkinN", 12);
		PlayerPrefs.SetInt("CAP3", 4);
		Open("PlayButton");
		Assert.Equal("4/10", Score().CapsTxt.text);
		FirstWall();
		Do("touch Knife Cap");
		Assert.Equal(0, Score().Score);
		Assert.Equal(5, Score().CapsCounter);
		Assert.Null(GameObject.Find("Cap"));
		// The new count of 5 is checked in PlayerPrefs only after waiting 3 s, not straight after
		// the touch.
		Do("wait 3");
		Assert.Equal(5, Pref("CAP3"));
	}

	[Fact]
	public void FallingOffTheScreenEndsTheRunOnceAndStopsTheBackground()
	{
		Open("PlayButton");
		BackgroundScroll background = Find<BackgroundScroll>("Quad");
		Do("wait 1");
		// The scroll offset is Repeat(time * 0.1, 1) to four places. Time.time counts from the
		// start of the game, so the splash time is included.
		Assert.Equal(Mathf.Repeat(Time.time * 0.1f, 1), background.y, 4);
		Do("wait 0.5");
		float y = background.y;
		// With no taps the knife falls and the run ends. The offset matches the one read at 1.5 s,
		// so scrolling had already stopped by then.
		Do("wait 1.5");
		Assert.True(Find<Rigidbody2D>("Knife").isKinematic);
		Assert.Equal(1, ButtonsAndScore.NumberToShowAd);
		Assert.True(Score().BackB.activeSelf);
		Assert.Equal(y, background.y);
		Assert.Empty(Under("Spawner", "Wall"));
	}

	[Fact]
	public void GameOverShowsBestMoneyBudgetAndRankThenReplaysOrGoesBack()
	{
		// Four points pay 3 + 6 + 9 + 12 = $30, and on top of the stored $100 that makes a total
		// of $130.
		PlayerPrefs.SetInt("TotalMoney", 100);
		Open("PlayButton");
		Points(4);
		Do("wait 2.5");
		ButtonsAndScore score = Score();
		Assert.Equal("BEST SCORE 4", score.BestScore.text);
		Assert.Equal("BUDGET $30", score.Budget.text);
		Assert.Equal("TOTAL MONEY $130", score.TotalMoney.text);
		Assert.Equal(130, Pref("TotalMoney"));
		// RankArray1 is shown at full alpha after 4 points. After a replay the image alpha goes
		// back to 0.
		Assert.Equal("RankArray1", score.RankImg.sprite.name);
		Assert.Equal(1, score.RankImg.color.a);
		Assert.Equal(4, PlayGamesPlatform.Instance.bestScores["LEADERBOARD_ID"]);
		Do("press ReplayButton", "wait 0.02");
		Assert.Equal("GameLevel", Application.loadedLevelName);
		Assert.Equal(0, Score().RankImg.color.a);
		Do("press BackButton", "wait 0.02");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(5, false)]
	[InlineData(6, true)]
	public void GameOverReportsOnlyANewBest(int points, bool reported)
	{
		// A score of 5 only ties the stored best, so nothing is reported to the leaderboard.
		// BestScore equals the points in both rows.
		PlayerPrefs.SetInt("BestScore", 5);
		Open("PlayButton");
		Points(points);
		Do("wait 2.5");
		Assert.Equal(reported, PlayGamesPlatform.Instance.bestScores.ContainsKey("LEADERBOARD_ID"));
		Assert.Equal(points, Pref("BestScore"));
	}

	/// <summary>
	/// For skin 3 the slot keys unlock in the order listed: 12 points open one slot, 20 open two,
	/// 32 three, 40 and 49 four, and 50 five. The Select over slot index builds the expected list
	/// of 1s and 0s.
	/// </summary>
	[Theory]
	[InlineData(12, "RankArray3", 1)]
	[InlineData(20, "RankArray5", 2)]
	[InlineData(32, "RankArray8", 3)]
	[InlineData(40, "RankArray10", 4)]
	[InlineData(49, "RankArray11", 4)]
	[InlineData(50, "RankArray12", 5)]
	public void GameOverUnlocksSkinSlotsAndRanksByScore(int points, string rank, int slots)
	{
		PlayerPrefs.SetInt("SkinN", 3);
		Open("PlayButton");
		Points(points);
		Do("wait 2.5");
		string[] keys = { "BSC315", "BSC31", "BSC32", "BSC33", "BSC34" };
		Assert.Equal(keys.Select((key, slot) => slot < slots ? 1 : 0), keys.Select(Pref));
		Assert.Equal(rank, Score().RankImg.sprite.name);
	}

	/// <summary>
	/// Ten points add 100 XP, so 100 becomes 200 without a boost. With a boost the gain doubles,
	/// 100 becomes 300, and one of the 2 boosts is used.
	/// </summary>
	[Theory]
	[InlineData(0, 200, 0)]
	[InlineData(2, 300, 1)]
	public void GameOverAddsKnifeXPDoubledByABoost(int boosts, int xp, int boostsLeft)
	{
		PlayerPrefs.SetInt("SkinN", 3);
		PlayerPrefs.SetInt("KXP3", 100);
		PlayerPrefs.SetInt("XPB", boosts);
		Open("PlayButton");
		Assert.Equal(boosts > 0, Score().XPBstuff.activeSelf);
		Points(10);
		Do("wait 2.5");
		Assert.Equal(xp, Pref("KXP3"));
		Assert.Equal(boostsLeft, Pref("XPB"));
	}

	/// <summary>
	/// Ten points pay 3 × (1 + ... + 10) = $165. Starting at 1200, the +100 crosses a level
	/// threshold and adds $500, while starting at 1000, the +100 to 1100 does not.
	/// </summary>
	[Theory]
	[InlineData(1200, 500)]
	[InlineData(1000, 0)]
	public void GameOverPaysALevelUpBonusOnlyWhenAThresholdIsCrossed(int xp, int bonus)
	{
		PlayerPrefs.SetInt("SkinN", 3);
		PlayerPrefs.SetInt("KXP3", xp);
		Open("PlayButton");
		Points(10);
		Do("wait 2.5");
		Assert.Equal(165 + bonus, Pref("TotalMoney"));
		Assert.Equal(bonus > 0, Score().Budget.text.Contains("$500 (level up)"));
	}

	[Fact]
	public void EveryFifthGameOverChangesTheThemeAndShowsAnAd()
	{
		// Starting from 3, the first game over brings the count to 4 with no ad. The second game
		// over shows the interstitial, resets the count to 0, and moves the theme from 5 round to
		// 0.
		ButtonsAndScore.NumberToShowAd = 3;
		Open("PlayButton");
		Do("wait 3.5");
		Assert.DoesNotContain("ad: interstitial", output.ToString());
		PlayerPrefs.SetInt("LType", 5);
		Do("press ReplayButton", "wait 3.5");
		Assert.Contains("ad: interstitial", output.ToString());
		Assert.Equal(0, Pref("LType"));
		Assert.Equal(0, ButtonsAndScore.NumberToShowAd);
	}
}
