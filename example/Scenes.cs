// The four scenes, built in code as Unity would load them from the editor: the objects the
// scripts find by name or tag, and the inspector values the code needs. Every other inspector
// reference gets a plain object of its type, named after its field; public strings are empty.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Every object Obj makes since the last Fill, scene objects and prefabs alike; Fill walks this
	/// list and then empties it.
	/// </summary>
	static readonly List<GameObject> made = new List<GameObject>();

	/// <summary>
	/// Runs inside Engine.LoadScene while loading is set, so AddComponent wakes no script here.
	/// Awake comes only after this returns, by which time Fill has set the references. An unknown
	/// name throws.
	/// </summary>
	public static void Build(string name)
	{
		switch (name)
		{
			case "Splash":
				Obj("GoThru", null, typeof(GoThru));
				Obj("GoogleGameServices", null, typeof(GoogleGameServices), typeof(GoogleServicesActivation));
				Obj("InitializeAds", null, typeof(InitializeAds));
				Fill();
				break;
			case "MainMenu":
				MainMenu();
				break;
			case "GameLevel":
				GameLevel();
				break;
			case "Shop":
				Shop();
				break;
			default:
				throw new ArgumentException("no scene " + name);
		}
	}

	static void MainMenu()
	{
		MainMenuScript menu = Obj("MainMenuStuff", null, typeof(MainMenuScript), typeof(AudioSource)).GetComponent<MainMenuScript>();
		// This gives 103 sprites named Skins0 to Skins102. Fill leaves arrays null, so every array
		// a script reads is set by hand before Fill.
		menu.Skins = Assets<Sprite>("Skins", 103);
		menu.containers = new int[12];
		// The prize strip scrolls inside the spin panel; the slot under the trigger wins.
		menu.SpinStuff = Obj("SpinStuff", menu.gameObject);
		GameObject strip = Obj("Strip", menu.SpinStuff, typeof(RollaScroll), typeof(RectTransform));
		strip.GetComponent<RollaScroll>().MainMenuReference = menu;
		menu.TwelweImageArray = new Image[12];
		for (int i = 0; i < 12; i++)
			menu.TwelweImageArray[i] = Obj("" + i, strip, typeof(Image), typeof(Collider2D)).GetComponent<Image>();
		menu.PrizeTrigger = Obj("PrizeTrigger", menu.SpinStuff, typeof(CheckOnTrigger), typeof(Collider2D));
		menu.PrizeTrigger.GetComponent<CheckOnTrigger>().MainMenuReference = menu;
		menu.coloredWheel = Obj("coloredWheel", menu.gameObject, typeof(Animation));
		Obj("SpinTimer", null, typeof(DateTimeSpin));
		Quad(null);
		Obj("Hat", null, typeof(HatScript));
		Obj("Versus", null, typeof(mainMenuVersus), typeof(InstantiateOpponentsKnife));
		Fill();
		// The panels are hidden only after Fill, because most of them are fields that Fill
		// creates. Being inactive at the end of loading, their scripts and children get no Awake
		// from LoadScene.
		foreach (GameObject panel in new[] { menu.SpinStuff, menu.PrizeTrigger, menu.PreSpinStuff, menu.VersusStuff05, menu.VersusStuff1, menu.VersusStuff15, menu.VersusStuff2, menu.TextThatNeedsToBeEnabled })
			panel.SetActive(false);
	}

	static void GameLevel()
	{
		// The root that the knife's game over is broadcast to.
		GameObject game = Obj("Game", null);
		// Prefabs stay outside the scene until they are instantiated.
		GameObject prefabs = Engine.Prefab("Prefabs");
		// Its parent is a prefab, so this object and every object under it stay outside the scene
		// and run nothing until they are instantiated.
		GameObject money = Obj("ScreenMoney", prefabs, typeof(TextMesh), typeof(Fade1));
		money.GetComponent<Fade1>().FadingText = money.GetComponent<TextMesh>();
		// It sits under Game, so the game-over broadcast sent to Game reaches ButtonsAndScore and
		// MultiplayerGUI.
		GameObject holder = Obj("GUIScriptHolder", game, typeof(ButtonsAndScore), typeof(MultiplayerGUI), typeof(AudioSource));
		ButtonsAndScore score = holder.GetComponent<ButtonsAndScore>();
		score.RankArray = Assets<Sprite>("RankArray", 13);
		score.ScreenMoneyPerScore = money;
		score.ScreenMoneyMesh = money.GetComponent<TextMesh>();
		holder.GetComponent<MultiplayerGUI>().GuiStuff = Obj("GuiStuff", holder, typeof(msg));
		Quad(game);
		WallSpawner spawner = Obj("Spawner", game, typeof(WallSpawner)).GetComponent<WallSpawner>();
		spawner.transform.position = new Vector3(8, 0, 0);
		// The first wall comes at 1.5 s and then one every 1.5 s, which is 90 frames at the host's
		// 60 frames a second.
		spawner.SpawnTime = 1.5f;
		spawner.MinHeight = -2;
		spawner.MaxHeight = 2;
		score.SpawnReference = spawner;
		spawner.Wall = Obj("Wall", prefabs, typeof(ScrollaWall));
		GameObject top = Obj("WallTop", spawner.Wall, typeof(Collider2D));
		GameObject bottom = Obj("WallBottom", spawner.Wall, typeof(Collider2D));
		top.tag = bottom.tag = "Wall";
		// The Wall prefab sits at the origin, so these positions act as offsets. A wall spawned at
		// height 1 puts WallTop at y 5, WallBottom at y -3 and Gap at y 1, all at x 8.
		top.transform.position = new Vector3(0, 4, 0);
		bottom.transform.position = new Vector3(0, -4, 0);
		Obj("Gap", spawner.Wall, typeof(Collider2D));
		spawner.Cap = Obj("Cap", prefabs, typeof(ScrollaWall), typeof(Collider2D));
		spawner.Cap.tag = "Cap";
		foreach (GameObject wall in new[] { spawner.Wall, spawner.Cap })
			wall.GetComponent<ScrollaWall>().ScrollSpeed = 3;
		GameObject knife = Obj("Knife", null, typeof(OpponentsTap), typeof(Rigidbody2D), typeof(Collider2D), typeof(AudioSource), typeof(SpriteRenderer));
		knife.transform.position = new Vector3(-3, 0, 0);
		OpponentsTap tap = knife.GetComponent<OpponentsTap>();
		tap.knife = knife.GetComponent<Rigidbody2D>();
		tap.force = 20;
		tap.rotateForce = -400;
		tap.SendGameEndTo = game;
		tap.ScreenMoneyPerScore = money;
		Obj("Ads", null, typeof(ShowAds)).tag = "Finish";
		Obj("Hat", null, typeof(hatScript), typeof(Rigidbody2D));
		Obj("Effects", null, typeof(Fade), typeof(FadingTextUp), typeof(PassGameOve));
		// XPBstuff is not set above, so it is one of the objects Fill makes, and the line below
		// needs it to exist.
		Fill();
		// Shown by ButtonsAndScore.Start only while an XP boost lasts.
		score.XPBstuff.SetActive(false);
	}

	static void Shop()
	{
		ShopScript shop = Obj("ShopStuff", null, typeof(ShopScript), typeof(AudioSource)).GetComponent<ShopScript>();
		shop.Skins = Assets<Sprite>("Skins", 103);
		// Twelve prices with the first three at zero, and six XP levels to go with the six rank
		// sprites below.
		shop.CostArray = new[] { 0, 0, 0, 1000, 1500, 2000, 2500, 3000, 3500, 4000, 5000, 6000 };
		shop.XParray = new[] { 0, 1250, 2750, 4500, 6500, 8750 };
		shop.LevelRanksSpriteArray = Assets<Sprite>("LevelRanksSpriteArray", 6);
		Obj("Videos", null, typeof(ShowVid)).tag = "Finish";
		Obj("ShopKnife", null, typeof(ShopKnifeRotation), typeof(ShopCsharp));
		Fill();
		// These texts come from Fill. A zero alpha keeps them out of the host's show output.
		foreach (Text text in new[] { shop.FadingText, shop.FadingText2, shop.NoMoney })
			text.color = new Color(1, 1, 1, 0);
	}

	// The background of the menu and the game, with six themes.
	static void Quad(GameObject parent)
	{
		BackgroundScroll background = Obj("Quad", parent, typeof(BackgroundScroll), typeof(Renderer)).GetComponent<BackgroundScroll>();
		// The material is set by hand because Fill fills script fields only, so a Renderer's
		// material would otherwise stay null.
		background.GetComponent<Renderer>().sharedMaterial = new Material { name = "Quad" };
		background.MidMapTypeWall = Assets<Sprite>("MidMapTypeWall", 6);
		background.LetterType = Assets<Sprite>("LetterType", 6);
	}

	/// <summary>
	/// Components are added in the order given. A parent outside the scene keeps the new object
	/// outside it too.
	/// </summary>
	static GameObject Obj(string name, GameObject parent, params Type[] components)
	{
		GameObject go = Engine.Create(name, parent);
		foreach (Type type in components)
			go.AddComponent(type);
		made.Add(go);
		return go;
	}

	static T[] Assets<T>(string name, int count) where T : UnityEngine.Object, new()
	{
		T[] assets = new T[count];
		for (int i = 0; i < count; i++)
			assets[i] = new T { name = name + i };
		return assets;
	}

	// The inspector references and strings that the scene leaves to their defaults.
	static void Fill()
	{
		// This loops over a snapshot, because Obj below adds holders to made. Those holders are
		// not visited in this pass.
		foreach (GameObject go in made.ToArray())
			foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
				foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				{
					Type type = field.FieldType;
					// Fields typed as scripts are left null. Value-type fields are never null, so
					// ints and bools keep their values. A null array matches no branch below and
					// stays null. DeclaredOnly leaves the fields of base classes alone.
					if (field.GetValue(script) != null || typeof(MonoBehaviour).IsAssignableFrom(type))
						continue;
					if (type == typeof(string))
						field.SetValue(script, "");
					else if (type == typeof(GameObject))
						field.SetValue(script, Obj(field.Name, go));
					else if (typeof(Component).IsAssignableFrom(type))
					{
						GameObject holder = Obj(field.Name, go);
						// Every new object already has its Transform, so a Transform field gets
						// that one instead of a second.
						field.SetValue(script, holder.GetComponent(type) ?? holder.AddComponent(type));
					}
					else if (typeof(UnityEngine.Object).IsAssignableFrom(type))
					{
						UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
						asset.name = field.Name;
						field.SetValue(script, asset);
					}
				}
		// The list is emptied so that the next scene's Fill does not revisit this scene's objects.
		made.Clear();
	}
}
