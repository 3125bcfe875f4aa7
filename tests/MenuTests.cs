using System;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void LaunchSetsTheFirstLaunchKeysSignsInAndOpensTheMenuAfterAFifthOfASecond()
	{
		// At 0.15 s the splash is still up but the first-launch keys are already set. At 0.25 s
		// the menu has loaded, so the switch falls between those two waits.
		Do("wait 0.15");
		Assert.Equal("Splash", Application.loadedLevelName);
		Assert.Equal(1, Pref("Hook"));
		Assert.InRange(Pref("ShowHook"), 0, 9);
		Assert.True(PlayGamesPlatform.Instance.authenticated);
		Do("wait 0.1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("GoogleGameServices"));
	}

	[Fact]
	public void LaterLaunchKeepsTheStoredHook()
	{
		// A Hook of 1 marks a later launch, so the stored ShowHook of 42 has to survive rather
		// than be redrawn in the 0 to 9 range.
		PlayerPrefs.SetInt("Hook", 1);
		PlayerPrefs.SetInt("ShowHook", 42);
		Open();
		Assert.Equal(42, Pref("ShowHook"));
	}

	[Theory]
	[InlineData(5, "Skins5")]
	[InlineData(105, "FL4")]
	[InlineData(115, "HNY5")]
	[InlineData(1003, "1003")]
	[InlineData(-3, "Skins0")]
	public void MenuShowsTheEquippedSkin(int skin, string sprite)
	{
		PlayerPrefs.SetInt("SkinN", skin);
		Open();
		Assert.Equal(sprite, Menu().Knife.sprite.name);
		Assert.Equal(Math.Max(skin, 0), Pref("SkinN"));
	}

	[Fact]
	public void MenuPicksAThemeThatTheGameReuses()
	{
		Open();
		int theme = Pref("LType");
		Assert.InRange(theme, 0, 5);
		// The one LType index names the background texture and the mid-hill sprite here, and the
		// letter sprite after the game scene loads, so both scenes must read the same stored
		// theme.
		Assert.Equal("B" + theme, Find<Renderer>("Quad").sharedMaterial.mainTexture.name);
		Assert.Equal("MidMapTypeWall" + theme, Find<BackgroundScroll>("Quad").MidHill.sprite.name);
		Do("press PlayButton", "wait 0.02");
		Assert.Equal("LetterType" + theme, Find<BackgroundScroll>("Quad").LetterA.sprite.name);
	}

	[Fact]
	public void ChangeLevelMovesOneThemeOn()
	{
		Open("PlayButton");
		// LType is overwritten after the game scene has loaded so the step can be checked from a
		// known value: 2 becomes 3.
		PlayerPrefs.SetInt("LType", 2);
		Do("send Quad ChangeLevel");
		Assert.Equal(3, Pref("LType"));
	}

	[Fact]
	public void MenuButtonsOpenTheirScreensLinksAndServices()
	{
		Open();
		MainMenuScript menu = Menu();
		Assert.False(menu.InfoText.activeSelf);
		Do("press Info");
		Assert.True(menu.InfoText.activeSelf && menu.InfoBack.activeSelf && menu.InfoGround.activeSelf);
		Do("press HideInfo");
		Assert.False(menu.InfoText.activeSelf || menu.InfoBack.activeSelf || menu.InfoGround.activeSelf);
		Do("press BombDefuser", "press Castle", "press Leaderboard", "press Achievements");
		string shown = output.ToString();
		Assert.Contains("open: https://play.google.com/store/apps/details?id=com.example.firstgame", shown);
		Assert.Contains("open: https://play.google.com/store/apps/details?id=com.example.secondgame", shown);
		Assert.Contains("leaderboard LEADERBOARD_ID: 0", shown);
		Assert.Contains("achievements:", shown);
		Do("press ShopButton", "wait 0.02");
		Assert.Equal("Shop", Application.loadedLevelName);
		Do("press BackButton", "press PlayButton", "wait 0.02");
		Assert.Equal("GameLevel", Application.loadedLevelName);
		// From the game scene, BackButton alone does not return to the menu; CancelMM must follow
		// before MainMenu loads.
		Do("press BackButton", "press CancelMM", "wait 0.02");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Do("press ExitButton");
		Assert.True(Engine.Quitting);
		// EndsWith checks that the quit line is the last thing printed.
		Assert.EndsWith("quit" + Environment.NewLine, output.ToString());
	}

	[Fact]
	public void HiddenClaimPanelStaysHiddenAfterTheMenuReloads()
	{
		Open();
		Assert.True(Menu().HHstuff.activeSelf);
		// CancelMM reloads the menu scene, and HHstuff is still expected to be hidden afterwards.
		Do("press HideClaimb", "press CancelMM", "wait 0.02");
		Assert.False(Menu().HHstuff.activeSelf);
	}

	/// <summary>
	/// 11 is the highest best score that leaves versus locked and 12 the lowest that unlocks it, so
	/// the threshold sits exactly between them.
	/// </summary>
	[Theory]
	[InlineData(11, true)]
	[InlineData(12, false)]
	public void VersusOpensAtABestScoreOfTwelve(int best, bool locked)
	{
		PlayerPrefs.SetInt("BestScore", best);
		Open();
		Do("press ShowVersus");
		Assert.True(Menu().VersusStuff05.activeSelf);
		Assert.Equal(locked, Menu().CustomMMlock.activeSelf);
		Assert.Equal(locked, Menu().LockMMTextNotify.activeSelf);
	}

	[Theory]
	[InlineData(4, "Skins4")]
	[InlineData(1005, "1005")]
	public void VersusMatchesCountsDownAndShowsTheOpponentsSkins(int skin, string mine)
	{
		PlayerPrefs.SetInt("SkinN", skin);
		Open();
		MainMenuScript menu = Menu();
		Do("press ShowVersus", "press MatchMaking");
		Assert.True(menu.VersusStuff1.activeSelf);
		Assert.False(menu.VersusStuff05.activeSelf);
		Do("press MatchFound");
		Assert.True(menu.VersusStuff15.activeSelf);
		Assert.False(menu.VersusStuff1.activeSelf);
		// Each lobby stage hides the one before it. MatchAcepted brings up VersusStuff2 within 1.1
		// s, and the countdown reads 07 a further 1.1 s later.
		Do("press MatchAcepted", "wait 1.1");
		Assert.True(menu.VersusStuff2.activeSelf);
		Assert.False(menu.VersusStuff15.activeSelf);
		Do("wait 1.1");
		Assert.Equal("07", menu.timeLeftToStart.text);
		// Eight seconds later a steady count from 07 would already be below zero, yet the label is
		// expected to read 00.
		Do("wait 8");
		Assert.Equal("00", menu.timeLeftToStart.text);
		// The second opponent's skin also sets the opponent knife sprite. The player's own skin
		// uses the same naming as the menu, so 1005 shows as 1005.
		Do("send MainMenuStuff OpponentsSkin1 7", "send MainMenuStuff OpponentsSkin2 9");
		Assert.Equal("Skins7", menu.Opponents1Skin.sprite.name);
		Assert.Equal("Skins9", menu.Opponents2Skin.sprite.name);
		Assert.Equal("Skins9", menu.OpponentsKnifeSprite.sprite.name);
		Assert.Equal(mine, menu.MySkin1.sprite.name);
		Assert.Equal(mine, menu.MySkin2.sprite.name);
		// Lobby reopens VersusStuff2 directly, without going through matchmaking again.
		Do("press CancelLobby");
		Assert.False(menu.VersusStuff2.activeSelf);
		Do("press Lobby");
		Assert.True(menu.VersusStuff2.activeSelf);
	}

	[Fact]
	public void VersusScoresCountBothPlayers()
	{
		Open("PlayButton");
		MultiplayerGUI versus = Find<MultiplayerGUI>("GUIScriptHolder");
		Assert.False(versus.GuiStuff.activeSelf);
		// Both messages are handled by components on GUIScriptHolder. One PlusOp makes the
		// ButtonsAndScore label " 1", with a leading space, and two OpponentsScore messages make
		// the MultiplayerGUI label "2", with no padding.
		Do("send GUIScriptHolder PlusOp", "send GUIScriptHolder OpponentsScore", "send GUIScriptHolder OpponentsScore");
		Assert.Equal(" 1", Score().OpScoreText.text);
		Assert.Equal("2", versus.OpponentsScoreText.text);
	}
}
