/*
 * Tests for the daily spin: the spinning strip of twelve prize slots, the prize trigger, the
 * reward codes, and the twelve-hour wait between claims. The claim time is stored across six
 * PlayerPrefs keys, and DateTimeSpin on SpinTimer shows the time left until the next spin.
 */
using System;
using UnityEngine;
using Xunit;

public class SpinTests : GameTest
{
	[Fact]
	public void DailySpinSlowsToAStopPaysThePrizeUnderTheTriggerAndWaitsForTheNext()
	{
		Open();
		MainMenuScript menu = Menu();
		DateTimeSpin timer = Find<DateTimeSpin>("SpinTimer");
		// The timer text is empty before any claim has been made.
		Assert.Equal("", timer.TimeText.text);
		Do("press ShowPreSpin");
		Assert.True(menu.PreSpinStuff.activeSelf);
		// At 5 s the strip is still moving and the trigger is hidden. By 16 s RandomRewardFloat
		// has reached 0 and the trigger is active.
		Do("press StartDailySpin", "wait 5");
		Assert.True(menu.SpinStuff.activeSelf);
		Assert.False(menu.PrizeTrigger.activeSelf);
		Assert.NotEqual(0, Find<RectTransform>("Strip").anchoredPosition.x);
		Do("wait 11");
		Assert.Equal(0, menu.RandomRewardFloat);
		Assert.True(menu.PrizeTrigger.activeSelf);
		// Touching the trigger with slot 3 makes containers[3] the prize.
		Do("touch PrizeTrigger 3");
		Assert.Equal(menu.containers[3], menu.PrizeIs);
		Assert.True(menu.TextThatNeedsToBeEnabled.activeSelf);
		Assert.False(menu.TextThatNeedsToBeDisabled.activeSelf);
		Do("press HideSpinStuffTemporary", "wait 0.02");
		Assert.False(menu.SpinStuff.activeSelf);
		// Claiming stores the current time, tints the wheel's red channel to 100/255, starts the
		// timer from 11:59 and blocks the pre-spin panel.
		Assert.Equal(DateTime.Now.Year, Pref("NSY"));
		Assert.Equal(100 / 255f, menu.coloredWheelImage.color.r, 3);
		Assert.StartsWith("11:59", timer.TimeText.text);
		Do("press ShowPreSpin");
		Assert.False(menu.PreSpinStuff.activeSelf);
	}

	[Fact]
	public void SpinCodesFallInTheirRangesWithTheirPictures()
	{
		Open();
		MainMenuScript menu = Menu();
		string[] pictures = { "Xp15Image", "Xp30Image", "Xp50Image", "Money100", "Money250", "Money500", "Money1000" };
		Do("press StartDailySpin");
		for (int wrap = 0; wrap < 3; wrap++)
		{
			for (int slot = 0; slot < 12; slot++)
			{
				int code = menu.containers[slot];
				Assert.InRange(code, 2, 100);
				// Codes below 94 are knife skins named Skins plus the code. Codes 94 to 100 index
				// the seven pictures in order, so for example 97 gives Money100.
				Assert.Equal(code < 94 ? "Skins" + code : pictures[code - 94], menu.TwelweImageArray[slot].sprite.name);
			}
			// The strip wraps about every two and a half seconds and refills its hidden half.
			int half = menu.trigger;
			Do("wait 3");
			Assert.NotEqual(half, menu.trigger);
		}
	}

	[Theory]
	[InlineData(12, "BSC31", 1)]
	[InlineData(95, "XPB", 30)]
	[InlineData(99, "TotalMoney", 500)]
	public void PrizeCodeBecomesItsKey(int code, string key, int value)
	{
		Open();
		MainMenuScript menu = Menu();
		Do("press StartDailySpin");
		// Overwriting slot 5 and zeroing RandomRewardFloat gives the touch a known code. Code 12
		// sets BSC31, 95 sets 30 XP boosts, and 99 pays $500.
		menu.containers[5] = code;
		menu.RandomRewardFloat = 0;
		Do("wait 0.02", "touch PrizeTrigger 5");
		Assert.Equal(value, Pref(key));
	}

	[Theory]
	[InlineData(11, true)]
	[InlineData(13, false)]
	public void SpinWaitsTwelveHoursAfterTheLastClaim(int hoursAgo, bool waiting)
	{
		// A claim 11 hours ago leaves just under an hour, so the timer shows 00:59 and DontSpin is
		// set. A claim 13 hours ago allows a spin.
		DateTime claimed = DateTime.Now.AddHours(-hoursAgo);
		PlayerPrefs.SetInt("NSY", claimed.Year);
		PlayerPrefs.SetInt("NSMo", claimed.Month);
		PlayerPrefs.SetInt("NSD", claimed.Day);
		PlayerPrefs.SetInt("NSH", claimed.Hour);
		PlayerPrefs.SetInt("NSM", claimed.Minute);
		PlayerPrefs.SetInt("NSS", claimed.Second);
		Open();
		Assert.Equal(waiting, Menu().DontSpin);
		Assert.Equal(waiting, Find<DateTimeSpin>("SpinTimer").TimeText.text.StartsWith("00:59"));
		Do("press ShowPreSpin");
		Assert.Equal(!waiting, Menu().PreSpinStuff.activeSelf);
	}
}
