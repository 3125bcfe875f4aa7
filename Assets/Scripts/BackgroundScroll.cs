/*
 * Picks a theme index from 0 to 5, saves it under the "LType" preference, and uses it to skin a
 * scrolling background and its wall sprites with resources named from that index. On the main menu
 * Awake draws a new random index. In the game level it reads the saved one, so the menu's choice
 * carries over, and ChangeLevel moves the saved index on for the next load. Update slides the
 * background texture sideways until GameOver is called.
 */
using System;
using UnityEngine;

[Serializable]
public class BackgroundScroll : MonoBehaviour
{
	public Vector2 offset;

	public float y;

	private bool GameIsOver;

	public int IntType;

	/// <summary>
	/// Indexed by the theme value, so it needs entries 0 to 5.
	/// </summary>
	public Sprite[] MidMapTypeWall;

	public Sprite[] LetterType;

	public SpriteRenderer Wall;

	public SpriteRenderer DownHill;

	public SpriteRenderer UpHill;

	public SpriteRenderer MidHill;

	public SpriteRenderer DownHill2;

	public SpriteRenderer UpHill2;

	public SpriteRenderer MidHill2;

	public SpriteRenderer TopLeftHill;

	public SpriteRenderer BotLeftHill;

	public SpriteRenderer TopLeftHill2;

	public SpriteRenderer BotLeftHill2;

	public SpriteRenderer LetterA;

	public virtual void Awake()
	{
		if (Application.loadedLevelName == "MainMenu")
		{
			// The int overload excludes the upper bound, giving 0 to 5.
			this.IntType = UnityEngine.Random.Range(0, 6);
			PlayerPrefs.SetInt("LType", this.IntType);
			// "B<n>" and "W<n>" are loaded by name from Resources, while the mid hills take
			// sprites from the serialized array.
			this.GetComponent<Renderer>().sharedMaterial.mainTexture = (Texture)Resources.Load("B" + IntType);
			this.Wall.sprite = Resources.Load("W" + IntType, typeof(Sprite)) as Sprite;
			this.DownHill.sprite = Resources.Load("W" + IntType, typeof(Sprite)) as Sprite;
			this.UpHill.sprite = Resources.Load("W" + IntType, typeof(Sprite)) as Sprite;
			this.MidHill.sprite = this.MidMapTypeWall[this.IntType];
			this.DownHill2.sprite = Resources.Load("W" + IntType, typeof(Sprite)) as Sprite;
			this.UpHill2.sprite = Resources.Load("W" + IntType, typeof(Sprite)) as Sprite;
			this.MidHill2.sprite = this.MidMapTypeWall[this.IntType];
			this.TopLeftHill.sprite = Resources.Load("W" + IntType, typeof(Sprite)) as Sprite;
			this.BotLeftHill.sprite = Resources.Load("W" + IntType, typeof(Sprite)) as Sprite;
			this.TopLeftHill2.sprite = Resources.Load("W" + IntType, typeof(Sprite)) as Sprite;
			this.BotLeftHill2.sprite = Resources.Load("W" + IntType, typeof(Sprite)) as Sprite;
		}
		if (Application.loadedLevelName == "GameLevel")
		{
			// With no saved value GetInt returns 0.
			this.IntType = PlayerPrefs.GetInt("LType");
			this.GetComponent<Renderer>().sharedMaterial.mainTexture = (Texture)Resources.Load("B" + IntType);
			this.Wall.sprite = Resources.Load("W" + IntType, typeof(Sprite)) as Sprite;
			this.DownHill.sprite = Resources.Load("W" + IntType, typeof(Sprite)) as Sprite;
			this.UpHill.sprite = Resources.Load("W" + IntType, typeof(Sprite)) as Sprite;
			this.MidHill.sprite = this.MidMapTypeWall[this.IntType];
			this.DownHill2.sprite = Resources.Load("W" + IntType, typeof(Sprite)) as Sprite;
			this.UpHill2.sprite = Resources.Load("W" + IntType, typeof(Sprite)) as Sprite;
			this.MidHill2.sprite = this.MidMapTypeWall[this.IntType];
			this.TopLeftHill.sprite = Resources.Load("W" + IntType, typeof(Sprite)) as Sprite;
			this.BotLeftHill.sprite = Resources.Load("W" + IntType, typeof(Sprite)) as Sprite;
			this.TopLeftHill2.sprite = Resources.Load("W" + IntType, typeof(Sprite)) as Sprite;
			this.BotLeftHill2.sprite = Resources.Load("W" + IntType, typeof(Sprite)) as Sprite;
			this.LetterA.sprite = this.LetterType[this.IntType];
		}
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!this.GameIsOver)
		{
			// Grows 0.1 per second and wraps at 1, so the cycle repeats every 10 seconds; at 12 s
			// it is 0.2.
			this.y = Mathf.Repeat(Time.time * 0.1f, 1f);
			this.offset = new Vector2(this.y, 0f);
			// sharedMaterial edits the material asset, so every renderer using it scrolls too.
			this.GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", this.offset);
		}
	}

	public virtual void GameOver()
	{
		// The texture keeps its last offset.
		this.GameIsOver = true;
	}

	public virtual void ChangeLevel()
	{
		// Each branch tests the value read here, not the newly saved one, so the index moves one
		// step: 2 becomes 3 and 5 wraps to 0. Sprites pick it up on the next Awake.
		this.IntType = PlayerPrefs.GetInt("LType");
		if (this.IntType == 0)
			PlayerPrefs.SetInt("LType", 1);
		if (this.IntType == 1)
			PlayerPrefs.SetInt("LType", 2);
		if (this.IntType == 2)
			PlayerPrefs.SetInt("LType", 3);
		if (this.IntType == 3)
			PlayerPrefs.SetInt("LType", 4);
		if (this.IntType == 4)
			PlayerPrefs.SetInt("LType", 5);
		if (this.IntType == 5)
			PlayerPrefs.SetInt("LType", 0);
	}

	public virtual void Main()
	{
	}
}
