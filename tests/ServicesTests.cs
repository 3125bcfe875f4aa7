using GooglePlayGames;
using UnityEngine;
using Xunit;

public class ServicesTests : GameTest
{
	/// <summary>
	/// A best of 20 unlocks tiers 01 to 06, and a best of 50 unlocks all 14. The ids are padded to
	/// two digits.
	/// </summary>
	[Theory]
	[InlineData(20, 6)]
	[InlineData(50, 14)]
	public void NewBestUnlocksTheScoreTiers(int score, int tiers)
	{
		Open();
		Do("send GoogleGameServices NewHiScore " + score);
		for (int tier = 1; tier <= 14; tier++)
			Assert.Equal(tier <= tiers, PlayGamesPlatform.Instance.progress.ContainsKey("ACHIEVEMENT_ID_" + tier.ToString("00")));
	}

	[Theory]
	[InlineData(7, true)]
	[InlineData(6, false)]
	public void FirstKnifeUnlocksTheCollectionOnlyAtSevenKnives(int knives, bool collection)
	{
		// Achievement 15 is reported for any first knife, but 16 is reported only when KUALL is at
		// least 7.
		PlayerPrefs.SetInt("KUALL", knives);
		Open();
		Do("send GoogleGameServices FirstKnife");
		Assert.True(PlayGamesPlatform.Instance.progress.ContainsKey("ACHIEVEMENT_ID_15"));
		Assert.Equal(collection, PlayGamesPlatform.Instance.progress.ContainsKey("ACHIEVEMENT_ID_16"));
	}

	[Fact]
	public void FloatingMoneyRisesFadesAndLeaves()
	{
		Open("PlayButton");
		FirstWall();
		Do("touch Knife Gap");
		TextMesh money = Find<TextMesh>("ScreenMoney");
		float y = money.transform.position.y;
		// After 0.75 s the floating text is at about half alpha and has risen by 0.45 to 1 unit,
		// while ScreenMoneyMesh stays opaque. By 1.55 s the text object is gone and the Fade text
		// alpha has gone below 0.
		Do("wait 0.75");
		Assert.InRange(money.color.a, 0.45f, 0.55f);
		Assert.InRange(money.transform.position.y - y, 0.45f, 1f);
		Assert.Equal(1, Score().ScreenMoneyMesh.color.a);
		Do("wait 0.8");
		Assert.Null(GameObject.Find("ScreenMoney"));
		Assert.True(Find<Fade>("Effects").FadingText.color.a < 0);
	}

	[Fact]
	public void HatsFlyOffAndHideAfterTwoSeconds()
	{
		Open();
		GameObject menuHat = GameObject.Find("Hat");
		Do("wait 2.1");
		Assert.False(menuHat.activeSelf);
		Do("press PlayButton", "wait 0.1");
		Rigidbody2D hat = Find<Rigidbody2D>("Hat");
		// The in-game hat is launched left at -4 and upward faster than 6. Both hats are hidden 2
		// s later.
		Assert.True(hat.velocity.x == -4 && hat.velocity.y > 6);
		Do("wait 2");
		Assert.False(hat.gameObject.activeSelf);
	}

	[Fact]
	public void ShopKnifeTurnsSixDegreesASecond()
	{
		Open("ShopButton");
		GameObject knife = GameObject.Find("ShopKnife");
		float angle = knife.transform.eulerAngles.z;
		Do("wait 1");
		// The shop knife's z angle drops by 6 degrees in one second, compared to two decimal
		// places.
		Assert.Equal(angle - 6, knife.transform.eulerAngles.z, 2);
	}

	[Fact]
	public void WallsScrollLeftAndLeaveTheScreen()
	{
		Open("PlayButton");
		FirstWall();
		GameObject first = Under("Spawner", "Wall")[0];
		float x = first.transform.position.x;
		// After six more walls the first one has been removed from Engine.Objects and four remain,
		// so walls that scroll off the screen are destroyed.
		for (int tap = 0; tap < 6; tap++)
			Do("press WeGotIt", "wait 1.2");
		Assert.DoesNotContain(first, Engine.Objects);
		Assert.Equal(4, Under("Spawner", "Wall").Length);
		Assert.True(Under("Spawner", "Wall")[0].transform.position.x < x);
	}
}
