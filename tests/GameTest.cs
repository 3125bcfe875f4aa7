using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in has static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh in its splash scene, as the example does, with no saved data.
public abstract class GameTest
{
	protected readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		ButtonsAndScore.NumberToShowAd = 0;
		UnityEngine.Random.InitState(7);
		Host.Start();
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Host.Do(command);
	}

	// Through the splash to the menu, then on by one of the menu's buttons.
	protected static void Open(string button = null)
	{
		Do("wait 0.3");
		if (button != null)
			Do("press " + button, "wait 0.02");
	}

	// In a run: taps that keep the knife in the air until the first wall has come in.
	protected static void FirstWall()
	{
		Do("press WeGotIt", "wait 1.2", "press WeGotIt", "wait 0.4");
	}

	// What the knife sends to the GUI for each gap.
	protected static void Points(int count)
	{
		for (int point = 0; point < count; point++)
			Do("send GUIScriptHolder PlusOne");
	}

	protected static T Find<T>(string name) where T : class
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static GameObject[] Under(string parent, string name)
	{
		return Engine.Objects.Where(go => go.name == name && go.transform.parent?.gameObject.name == parent).ToArray();
	}

	protected static int Pref(string key)
	{
		return PlayerPrefs.GetInt(key);
	}

	protected static MainMenuScript Menu() => Find<MainMenuScript>("MainMenuStuff");

	protected static ButtonsAndScore Score() => Find<ButtonsAndScore>("GUIScriptHolder");

	protected static ShopScript Shop() => Find<ShopScript>("ShopStuff");
}
