/*
 * Tests for the shop: browsing knives, buying knives, skins and XP boosts, and equipping skins.
 * Each test opens the shop from the menu, moves right to a knife index with Browse, then presses
 * shop buttons and checks PlayerPrefs, achievement records and shop fields.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
	/// <summary>
	/// Browse starts from knife 0 and takes one right-arrow press per step, then waits 0.02 s.
	/// </summary>
	static void Browse(int knife)
	{
		for (int step = 0; step < knife; step++)
			Do("press OnRightArr");
		Do("wait 0.02");
	}

	[Fact]
	public void ShopBrowsesKnivesWithTheirLevelAndXPThenGoesBack()
	{
		PlayerPrefs.SetInt("KU3", 1);
		PlayerPrefs.SetInt("KXP3", 3000);
		Open("ShopButton");
		ShopScript shop = Shop();
		Assert.True(shop.StandartHolder.activeSelf);
		Browse(2);
		// Knife 2 shows the RateApp button and no XP panel.
		Assert.Equal("RateApp", shop.BuyEquipImageButton.sprite.name);
		Assert.False(shop.XPstuff.activeSelf);
		Browse(1);
		Assert.True(shop.Content.activeSelf && shop.XPstuff.activeSelf);
		Assert.Equal("Skins3", shop.KnifeR.sprite.name);
		Assert.Equal("Skins12", shop.KnifePrew1.sprite.name);
		// 3000 XP gives level 3 in the band from 2750 to 4500. Progress is (3000 − 2750) / 1750 =
		// 1/7, and the bar width 14 × 1.78 = 24.92 matches only a whole percent of 14; 14.29 would
		// give 25.43.
		Assert.Equal("Level 3", shop.LVLtext.text);
		Assert.Equal("2750", shop.StartXPtext.text);
		Assert.Equal("4500", shop.EndXPtext.text);
		Assert.Equal("LevelRanksSpriteArray2", shop.CurrentLevelImage.sprite.name);
		Assert.Equal(14 * 1.78f, shop.ImageExp.rectTransform.sizeDelta.x, 3);
		Do("press OnLeftArr", "wait 0.02");
		// Going back to knife 2 is expected to change the label to COST.
		Assert.Equal("COST", shop.CostLabel.text);
		Do("press BackButton");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void BuyingAKnifeTakesItsPriceEquipsItAndReportsTheAchievements()
	{
		// Knife 3 costs $1000, so $1001 leaves $1. The buy equips skin 3, empties the cost text,
		// sets achievement 15 to 100, records 1000 steps on achievements 17 and 18, and records 1
		// step on achievement 16.
		PlayerPrefs.SetInt("TotalMoney", 1001);
		Open("ShopButton");
		Browse(3);
		Do("press OnBuy", "wait 0.02");
		Assert.Equal(1, Pref("KU3"));
		Assert.Equal(1, Pref("TotalMoney"));
		Assert.Equal(3, Pref("SkinN"));
		Assert.Equal("", Shop().CostTxt.text);
		PlayGamesPlatform games = PlayGamesPlatform.Instance;
		Assert.Equal(100, games.progress["ACHIEVEMENT_ID_15"]);
		Assert.Equal(1000, games.steps["ACHIEVEMENT_ID_17"]);
		Assert.Equal(1000, games.steps["ACHIEVEMENT_ID_18"]);
		Assert.Equal(1, games.steps["ACHIEVEMENT_ID_16"]);
	}

	/// <summary>
	/// Both rows are refused and the money is kept. The warning text is expected at full alpha with
	/// $999 but at alpha 0 with exactly $1000.
	/// </summary>
	[Theory]
	[InlineData(1000, 0)]
	[InlineData(999, 1)]
	public void KnifeIsRefusedWithoutMoreMoneyThanItsPrice(int money, float message)
	{
		PlayerPrefs.SetInt("TotalMoney", money);
		Open("ShopButton");
		Browse(3);
		Do("press OnBuy");
		Assert.Equal(0, Pref("KU3"));
		Assert.Equal(money, Pref("TotalMoney"));
		Assert.Equal(message, Shop().FadingText.color.a);
	}

	[Fact]
	public void KnifeTwoIsUnlockedThroughTheStorePage()
	{
		// The first OnBuy on knife 2 opens the store page and sets KU2. The second OnBuy equips
		// the knife.
		Open("ShopButton");
		Browse(2);
		Do("press OnBuy");
		Assert.Contains("open: market://details?id=com.example.knifegame", output.ToString());
		Assert.Equal(1, Pref("KU2"));
		Do("press OnBuy");
		Assert.Equal(2, Pref("SkinN"));
	}

	/// <summary>
	/// Each row gives the knife, the key that unlocks one of its skins, the button pressed, and the
	/// expected SkinN. The ids do not follow the knife number: knife 3 gives 12, 3 or 104, and
	/// knife 11 gives 1000, 1002, 1008 or 1009.
	/// </summary>
	[Theory]
	[InlineData(3, "BSC31", 1, "EquipAk", 12)]
	[InlineData(3, "BSC32", 1, "EquipAk", 3)]
	[InlineData(3, "CAP3", 10, "EquipFALL", 104)]
	[InlineData(11, "BSC111", 1, "EquipAk", 1002)]
	[InlineData(11, "KU11", 1, "Skin", 1000)]
	[InlineData(11, "KU11", 1, "SkinBuy3", 1008)]
	[InlineData(0, "BUY01", 1, "EquipGolden", 74)]
	[InlineData(11, "BUY111", 1, "EquipGolden", 1009)]
	public void EquippingAnUnlockedSkinWritesItsId(int knife, string key, int value, string equip, int skin)
	{
		PlayerPrefs.SetInt("KU" + knife, 1);
		PlayerPrefs.SetInt(key, value);
		Open("ShopButton");
		Browse(knife);
		Do("press " + equip, "press OnBuy");
		Assert.Equal(skin, Pref("SkinN"));
	}

	/// <summary>
	/// The price shown is $8000, and only more than that buys the skin. A purchase leaves $1,
	/// closes the dialogue and reports achievement 01; $8000 exactly keeps the dialogue open.
	/// </summary>
	[Theory]
	[InlineData(8001, 1)]
	[InlineData(8000, 0)]
	public void SkinIsBoughtOnlyWithMoreMoneyThanItsPrice(int money, int owned)
	{
		PlayerPrefs.SetInt("TotalMoney", money);
		PlayerPrefs.SetInt("KU3", 1);
		Open("ShopButton");
		Browse(3);
		Assert.True(Shop().BuySkinButton2.activeSelf);
		Do("press BuySkin2");
		Assert.Equal("$8000", Shop().SkinCostTxt.text);
		Do("press OnBuySkin");
		Assert.Equal(owned, Pref("BUY32"));
		Assert.Equal(owned == 1 ? 1 : 8000, Pref("TotalMoney"));
		Assert.Equal(owned == 0, Shop().BuySkinDg.activeSelf);
		Assert.Equal(owned == 1, PlayGamesPlatform.Instance.progress.ContainsKey("ACHIEVEMENT_ID_01"));
	}

	/// <summary>
	/// In each passing row the starting money is fully spent, so TotalMoney drops to 0. With $999,
	/// the 15-game pack is refused, NoMoney is shown and the panel stays open.
	/// </summary>
	[Theory]
	[InlineData("Buy15gamesXP", 1000, 15)]
	[InlineData("Buy30gamesXP", 1999, 30)]
	[InlineData("Buy50gamesXP", 2999, 50)]
	[InlineData("Buy15gamesXP", 999, 0)]
	public void XPBoostNeedsAtLeastItsPrice(string pack, int money, int boosts)
	{
		PlayerPrefs.SetInt("TotalMoney", money);
		Open("ShopButton");
		Do("press BuyXPstuffSetActive", "press " + pack);
		Assert.Equal(boosts, Pref("XPB"));
		Assert.Equal(boosts > 0 ? 0 : money, Pref("TotalMoney"));
		Assert.Equal(boosts > 0 ? 0 : 1, Shop().NoMoney.color.a);
		Assert.Equal(boosts == 0, Shop().BuyXPstuff.activeSelf);
	}
}
