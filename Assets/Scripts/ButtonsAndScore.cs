/*
 * Runs the scoring and end-of-run screen for one game scene. Awake reads the saved skin number to
 * pick the equipped knife and the unlock keys, and Start loads that knife's experience tier and
 * collectible count. While playing, other objects call PlusOne, PlusOp and OneCap. The GameOver
 * coroutine then shows the results and saves best score, money, experience, unlocks and
 * collectibles to PlayerPrefs. It also sends an ad request on every fifth game over.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class ButtonsAndScore : MonoBehaviour
{
	public GameObject BGgameObject;
	
	/// <summary>
	/// Plays the end-of-run camera animation at the start of GameOver.
	/// </summary>
	public Animator CamAnim;
	
	public GameObject ScreenMoneyPerScore;
	public TextMesh ScreenMoneyMesh;
	public GameObject TriggerForText;
	
	public GameObject ReplayB;
	public GameObject BackB;
	public Text BestScore;
	public Text TotalMoney;
	public Text Budget;
	public Text Rank;
	
	public Text ScoreText;

	public Text OpScoreText;
	
	/// <summary>
	/// Current run's points, raised by PlusOne; it drives the money, rank sprite, experience and
	/// unlock thresholds.
	/// </summary>
	public int Score;
	public int OpScore;
	/// <summary>
	/// Sum of every MoneyPerScore step this run; GameOver adds it to the saved TotalMoney.
	/// </summary>
	private int MoneyPerRun;
	/// <summary>
	/// Money for the latest point; it grows by 3 on each point, so later points pay more.
	/// </summary>
	public int MoneyPerScore;
	
	private int TotMoneyVar;
	
	/// <summary>
	/// PlayerPrefs keys that Awake chooses from the skin number; GameOver sets each one to 1 when
	/// the score passes its threshold.
	/// </summary>
	public string Container1;
	public string Container15;
	public string Container2;
	public string Container3;
	public string Container4;
	
	/// <summary>
	/// Awake sets this to 0 through 9, matching the skin group it picked.
	/// </summary>
	public int nn;
	public int BSC;
	
	[System.NonSerialized]
	public static int NumberToShowAd;
	
	public Sprite[] RankArray; // need to create array in inspector tab "Sprite Element Size"
	public Image RankImg;
	
	public GameObject BG;
	
	/// <summary>
	/// Counts points since the last "Rank up!" message in PlusOne.
	/// </summary>
	public int i;
	
	public int EXP;
	public int EquipedKnife;
	/// <summary>
	/// Holds the knife's experience from Start, then is reused in GameOver for the decremented
	/// boost count.
	/// </summary>
	public int EXPatStart;
	/// <summary>
	/// Reward tier, 0 to 5, chosen in Start and read by the switch in GameOver.
	/// </summary>
	public int TypeOfEXPreward;
	public WallSpawner SpawnReference;
	
	public GameObject CapsIconObj;
	public Text CapsTxt;
	public GameObject XPBstuff;
	
	/// <summary>
	/// Collectibles gathered, loaded in Start, raised by OneCap and saved back in GameOver.
	/// </summary>
	public int CapsCounter;
	
	// Use this for initialization
	public virtual void Awake ()
	{	
		// Results buttons stay hidden until GameOver shows them one second after it starts.
		ReplayB.SetActive(false);
		BackB.SetActive(false);
	
		// Rank image starts fully transparent; GameOver sets alpha back to 1.
		var c = RankImg.color;
		c.a = 0;
		RankImg.color = c;
	
		// Each group below lists thirteen saved skin numbers that share one knife. A missing key
		// reads as 0, which matches no group, so EquipedKnife and the keys keep their inspector
		// values. Example: SkinN 20 matches this group, so the knife is 2.
		if (PlayerPrefs.GetInt("SkinN") == 2 || PlayerPrefs.GetInt("SkinN") == 11 || PlayerPrefs.GetInt("SkinN") == 20 || PlayerPrefs.GetInt("SkinN") == 29 || PlayerPrefs.GetInt("SkinN") == 38 || PlayerPrefs.GetInt("SkinN") == 47 || PlayerPrefs.GetInt("SkinN") == 56 || PlayerPrefs.GetInt("SkinN") == 65 || PlayerPrefs.GetInt("SkinN") == 76 || PlayerPrefs.GetInt("SkinN") == 85 || PlayerPrefs.GetInt("SkinN") == 94 || PlayerPrefs.GetInt("SkinN") == 103 || PlayerPrefs.GetInt("SkinN") == 112)
		{
			Container1 = "BSC21";
			Container15 = "BSC215";
			Container2 = "BSC22";
			Container3 = "BSC23";
			Container4 = "BSC24";
			nn = 0;
			
			EquipedKnife = 2;
			// The spawner gets the same knife number so what it spawns matches the equipped knife.
			SpawnReference.ActiveKnife = EquipedKnife;
		}	
		
		if (PlayerPrefs.GetInt("SkinN") == 3 || PlayerPrefs.GetInt("SkinN") == 12 || PlayerPrefs.GetInt("SkinN") == 21 || PlayerPrefs.GetInt("SkinN") == 30 || PlayerPrefs.GetInt("SkinN") == 39 || PlayerPrefs.GetInt("SkinN") == 48 || PlayerPrefs.GetInt("SkinN") == 57 || PlayerPrefs.GetInt("SkinN") == 66 || PlayerPrefs.GetInt("SkinN") == 77 || PlayerPrefs.GetInt("SkinN") == 86 || PlayerPrefs.GetInt("SkinN") == 95 || PlayerPrefs.GetInt("SkinN") == 104 || PlayerPrefs.GetInt("SkinN") == 113)
		{
			Container1 = "BSC31";
			Container15 = "BSC315";
			Container2 = "BSC32";
			Container3 = "BSC33";
			Container4 = "BSC34";
			nn = 1;
			
			EquipedKnife = 3;
			SpawnReference.ActiveKnife = EquipedKnife;
		}

		
		if (PlayerPrefs.GetInt("SkinN") == 4 || PlayerPrefs.GetInt("SkinN") == 13 || PlayerPrefs.GetInt("SkinN") == 22 || PlayerPrefs.GetInt("SkinN") == 31 || PlayerPrefs.GetInt("SkinN") == 40 || PlayerPrefs.GetInt("SkinN") == 49 || PlayerPrefs.GetInt("SkinN") == 58 || PlayerPrefs.GetInt("SkinN") == 67 || PlayerPrefs.GetInt("SkinN") == 78 || PlayerPrefs.GetInt("SkinN") == 87 || PlayerPrefs.GetInt("SkinN") == 96 || PlayerPrefs.GetInt("SkinN") == 105 || PlayerPrefs.GetInt("SkinN") == 114)
		{
			Container1 = "BSC41";
			Container15 = "BSC415";
			Container2 = "BSC42";
			Container3 = "BSC43";
			Container4 = "BSC44";
			nn = 2;
			
			EquipedKnife = 4;
			SpawnReference.ActiveKnife = EquipedKnife;
		}
		
		if (PlayerPrefs.GetInt("SkinN") == 5 || PlayerPrefs.GetInt("SkinN") == 14 || PlayerPrefs.GetInt("SkinN") == 23 || PlayerPrefs.GetInt("SkinN") == 32 || PlayerPrefs.GetInt("SkinN") == 41 || PlayerPrefs.GetInt("SkinN") == 50 || PlayerPrefs.GetInt("SkinN") == 59 || PlayerPrefs.GetInt("SkinN") == 68 || PlayerPrefs.GetInt("SkinN") == 79 || PlayerPrefs.GetInt("SkinN") == 88 || PlayerPrefs.GetInt("SkinN") == 97 || PlayerPrefs.GetInt("SkinN") == 106 || PlayerPrefs.GetInt("SkinN") == 115)
		{
			Container1 = "BSC51";
			Container15 = "BSC515";
			Container2 = "BSC52";
			Container3 = "BSC53";
			Container4 = "BSC54";
			nn = 3;
			
			EquipedKnife = 5;
			SpawnReference.ActiveKnife = EquipedKnife;
		}
		
		if (PlayerPrefs.GetInt("SkinN") == 6 || PlayerPrefs.GetInt("SkinN") == 15 || PlayerPrefs.GetInt("SkinN") == 24 || PlayerPrefs.GetInt("SkinN") == 33 || PlayerPrefs.GetInt("SkinN") == 42 || PlayerPrefs.GetInt("SkinN") == 51 || PlayerPrefs.GetInt("SkinN") == 60 || PlayerPrefs.GetInt("SkinN") == 69 || PlayerPrefs.GetInt("SkinN") == 80 || PlayerPrefs.GetInt("SkinN") == 89 || PlayerPrefs.GetInt("SkinN") == 98 || PlayerPrefs.GetInt("SkinN") == 107 || PlayerPrefs.GetInt("SkinN") == 116)
		{
			Container1 = "BSC61";
			Container15 = "BSC615";
			Container2 = "BSC62";
			Container3 = "BSC63";
			Container4 = "BSC64";
			nn = 4;
			
			EquipedKnife = 6;
			SpawnReference.ActiveKnife = EquipedKnife;
		}
		
		if (PlayerPrefs.GetInt("SkinN") == 7 || PlayerPrefs.GetInt("SkinN") == 16 || PlayerPrefs.GetInt("SkinN") == 25 || PlayerPrefs.GetInt("SkinN") == 34 || PlayerPrefs.GetInt("SkinN") == 43 || PlayerPrefs.GetInt("SkinN") == 52 || PlayerPrefs.GetInt("SkinN") == 61 || PlayerPrefs.GetInt("SkinN") == 70 || PlayerPrefs.GetInt("SkinN") == 81 || PlayerPrefs.GetInt("SkinN") == 90 || PlayerPrefs.GetInt("SkinN") == 99 || PlayerPrefs.GetInt("SkinN") == 108 || PlayerPrefs.GetInt("SkinN") == 117)
		{
			Container1 = "BSC71";
			Container15 = "BSC715";
			Container2 = "BSC72";
			Container3 = "BSC73";
			Container4 = "BSC74";
			nn = 5;
			
			EquipedKnife = 7;
			SpawnReference.ActiveKnife = EquipedKnife;
		}
		
		if (PlayerPrefs.GetInt("SkinN") == 8 || PlayerPrefs.GetInt("SkinN") == 17 || PlayerPrefs.GetInt("SkinN") == 26 || PlayerPrefs.GetInt("SkinN") == 35 || PlayerPrefs.GetInt("SkinN") == 44 || PlayerPrefs.GetInt("SkinN") == 53 || PlayerPrefs.GetInt("SkinN") == 62 || PlayerPrefs.GetInt("SkinN") == 71 || PlayerPrefs.GetInt("SkinN") == 82 || PlayerPrefs.GetInt("SkinN") == 91 || PlayerPrefs.GetInt("SkinN") == 100 || PlayerPrefs.GetInt("SkinN") == 109 || PlayerPrefs.GetInt("SkinN") == 118)
		{
			Container1 = "BSC81";
			Container15 = "BSC815";
			Container2 = "BSC82";
			Container3 = "BSC83";
			Container4 = "BSC84";
			nn = 6;
			
			EquipedKnife = 8;
			SpawnReference.ActiveKnife = EquipedKnife;
		}
		
		if (PlayerPrefs.GetInt("SkinN") == 9 || PlayerPrefs.GetInt("SkinN") == 18 || PlayerPrefs.GetInt("SkinN") == 27 || PlayerPrefs.GetInt("SkinN") == 36 || PlayerPrefs.GetInt("SkinN") == 45 || PlayerPrefs.GetInt("SkinN") == 54 || PlayerPrefs.GetInt("SkinN") == 63 || PlayerPrefs.GetInt("SkinN") == 72 || PlayerPrefs.GetInt("SkinN") == 83 || PlayerPrefs.GetInt("SkinN") == 92 || PlayerPrefs.GetInt("SkinN") == 101 || PlayerPrefs.GetInt("SkinN") == 110 || PlayerPrefs.GetInt("SkinN") == 119)
		{
			Container1 = "BSC91";
			Container15 = "BSC915";
			Container2 = "BSC92";
			Container3 = "BSC93";
			Container4 = "BSC94";
			nn = 7;
			
			EquipedKnife = 9;
			SpawnReference.ActiveKnife = EquipedKnife;
		}
		
		if (PlayerPrefs.GetInt("SkinN") == 10 || PlayerPrefs.GetInt("SkinN") == 19 || PlayerPrefs.GetInt("SkinN") == 28 || PlayerPrefs.GetInt("SkinN") == 37 || PlayerPrefs.GetInt("SkinN") == 46 || PlayerPrefs.GetInt("SkinN") == 55 || PlayerPrefs.GetInt("SkinN") == 64 || PlayerPrefs.GetInt("SkinN") == 73 || PlayerPrefs.GetInt("SkinN") == 84 || PlayerPrefs.GetInt("SkinN") == 93 || PlayerPrefs.GetInt("SkinN") == 102 || PlayerPrefs.GetInt("SkinN") == 111 || PlayerPrefs.GetInt("SkinN") == 120)
		{
			Container1 = "BSC101";
			Container15 = "BSC1015";
			Container2 = "BSC102";
			Container3 = "BSC103";
			Container4 = "BSC104";
			nn = 8;
			
			EquipedKnife = 10;
			SpawnReference.ActiveKnife = EquipedKnife;
		}
		
		
		// Skin -1 selects the special knife; the unlock keys are left unchanged.
		if (PlayerPrefs.GetInt("SkinN") == -1)
		{
			EquipedKnife = -1;
			SpawnReference.ActiveKnife = EquipedKnife;
		}
		
		// Every skin number above 999 falls into one group, knife 11.
		if (PlayerPrefs.GetInt("SkinN") > 999)
		{
			Container1 = "BSC111";
			Container15 = "BSC1115";
			Container2 = "BSC112";
			Container3 = "BSC113";
			Container4 = "BSC114";
			nn = 9;
			
			EquipedKnife = 11;
			SpawnReference.ActiveKnife = EquipedKnife;
		}
	}
	
	/// <summary>
	/// Awake has already set EquipedKnife, so Start can read the per-knife keys built from it.
	/// </summary>
	public virtual void Start ()
	{
		BG.SetActive(false);
		
		
		if (EquipedKnife > 1)
		{
			// Experience is stored per knife under "KXP" plus the knife number; knives 0 and 1 get
			// no tier.
			EXPatStart = PlayerPrefs.GetInt("KXP" + EquipedKnife);
			
			// Sorts the knife's stored experience into the reward tier it is heading for: up to
			// 1250 is 0, 1251–2750 is 1, 2751–4500 is 2, 4501–6500 is 3, 6501–8750 is 4, and above
			// 8750 is 5 (no reward). GameOver checks the same limits, so a bonus is paid only
			// in the run that crosses one.
			if (EXPatStart <= 8750)	if (EXPatStart > 1250)	if (EXPatStart > 2750)	if (EXPatStart > 4500)	if (EXPatStart > 6500)	
											TypeOfEXPreward = 4;	else	TypeOfEXPreward = 3;	else	TypeOfEXPreward = 2;	else	TypeOfEXPreward = 1;	else	TypeOfEXPreward = 0;
									else
									TypeOfEXPreward = 5;
			
			// A positive "XPB" count shows the boost indicator; GameOver spends one unit of it.
			if (PlayerPrefs.GetInt("XPB") > 0)
				XPBstuff.SetActive(true);
		}
		
		if (EquipedKnife > 1)
		{
			CapsCounter = PlayerPrefs.GetInt("CAP" + EquipedKnife);
			// At 10 or more collected, the counter icon is hidden.
			if (CapsCounter > 9)
				CapsIconObj.SetActive(false);
		}
		if (EquipedKnife < 0)
			CapsCounter = PlayerPrefs.GetInt("CAN");
		
		// Knife -1 shows its count with the "candyImg" sprite; knives 0 and 1 hide the icon.
		if (EquipedKnife < 2)
			if (EquipedKnife < 0)
				CapsIconObj.GetComponent<Image>().sprite = (Resources.Load("candyImg", typeof(Sprite)) as Sprite);
			else
				CapsIconObj.SetActive(false);
		
		// The special knife shows a plain count, other knives show it out of 10, for example
		// "7/10".
		if (EquipedKnife < 0)
			CapsTxt.text = "" + CapsCounter;
		else
			CapsTxt.text = CapsCounter + "/10";
	}
	
	public virtual void ReplayButton()
	{
		// Reloading the scene resets every instance field here, but not NumberToShowAd.
		Application.LoadLevel("GameLevel");
	}
	
	public virtual void BackButton()
	{
		Application.LoadLevel("MainMenu");
	}

	
	/// <summary>
	/// Coroutine that a caller must start with StartCoroutine; the rank sprite is set before the
	/// one-second wait, so it is ready when the image is made visible.
	/// </summary>
	public virtual IEnumerator GameOver()
	{
		CamAnim.Play("New Animation 3");
		
		RankEaquls();
		
		yield return new WaitForSeconds(1);
		
		ReplayB.SetActive(true);
		BackB.SetActive(true);
		
		BG.SetActive(true);
		
	
		var t = RankImg.color;
		t.a = 1;
		RankImg.color = t;
		
		// The score service is told only when the saved best is beaten, not when it is equalled.
		if (Score > PlayerPrefs.GetInt("BestScore"))
		{
			PlayerPrefs.SetInt("BestScore", Score);
			GameObject.Find("GoogleGameServices").BroadcastMessage("NewHiScore", Score);
		}
		
		BestScore.text = "BEST SCORE " + PlayerPrefs.GetInt("BestScore");
		Budget.text = "BUDGET $" + MoneyPerRun;
		// Run money goes into the saved total before any experience bonus, which adds to the total
		// again below.
		TotMoneyVar = PlayerPrefs.GetInt("TotalMoney") + MoneyPerRun;
		PlayerPrefs.SetInt("TotalMoney", TotMoneyVar);
		TotalMoney.text = "TOTAL MONEY $" + TotMoneyVar;
		Rank.text = "RANK";
		
		// Counted on every game over, whatever the knife.
		NumberToShowAd++;
		
		if (EquipedKnife > 1)
		{
			EXP = PlayerPrefs.GetInt("KXP" + EquipedKnife);
			
			if (PlayerPrefs.GetInt("XPB") > 0)
			{
				// With a boost each point gives 20 experience instead of 10. Example: score 30
				// with XPB 2 adds 600 and leaves XPB at 1.
				EXP += Score*10*2;
				
				EXPatStart = PlayerPrefs.GetInt("XPB") - 1;
				PlayerPrefs.SetInt("XPB", EXPatStart);
			} else
			EXP += Score*10;
			
			
			PlayerPrefs.SetInt("KXP" + EquipedKnife, EXP);
			
			// A bonus is paid only if this run's experience passes the limit above the tier read
			// in Start. Example: 1100 at start is tier 0, and a score of 20 brings it to 1300,
			// over 1250, so $500 is added. Tiers 2 and 4 only change the text and add no money.
			switch (TypeOfEXPreward)
			{
				// TypeOfEXPreward = 0 means get next level
			case 0:
				if (EXP > 1250)
				{
					Budget.text = "BUDGET $" + MoneyPerRun + " + <color=#ff00ffff>$500 (level up)</color>";
					TotMoneyVar = PlayerPrefs.GetInt("TotalMoney") + 500;
					PlayerPrefs.SetInt("TotalMoney", TotMoneyVar);
					TotalMoney.text = "TOTAL MONEY $" + TotMoneyVar;
				}
				break;
			
				// TypeOfEXPreward = 1 means get next level
			case 1:
				if (EXP > 2750)
				{
					Budget.text = "BUDGET $" + MoneyPerRun + " + <color=#ff00ffff>$1000 (level up)</color>";
					TotMoneyVar = PlayerPrefs.GetInt("TotalMoney") + 1000;
					PlayerPrefs.SetInt("TotalMoney", TotMoneyVar);
					TotalMoney.text = "TOTAL MONEY $" + TotMoneyVar;
				}
				break;
			
				// TypeOfEXPreward = 2 means get next skin
			case 2:
				if (EXP > 4500)
				{
					Budget.text = "BUDGET $" + MoneyPerRun + " + <color=#ff00ffff>New skin (level up)</color>";
				}
				break;
			
				// TypeOfEXPreward = 3 means get next level
			case 3:
				if (EXP > 6500)
				{
					Budget.text = "BUDGET $" + MoneyPerRun + " + <color=#ff00ffff>$2000 (level up)</color>";
					TotMoneyVar = PlayerPrefs.GetInt("TotalMoney") + 2000;
					PlayerPrefs.SetInt("TotalMoney", TotMoneyVar);
					TotalMoney.text = "TOTAL MONEY $" + TotMoneyVar;
				}
				break;
			
				// TypeOfEXPreward = 4 means get next skin
			case 4:
				if (EXP > 8750)
				{
					Budget.text = "BUDGET $" + MoneyPerRun + " + <color=#ff00ffff>New skin (level up)</color>";
				}
				break;
			
				// TypeOfEXPreward = 5, skins are OPEN (no EXP reward)
			case 5:
				break;
			}
		}
		
		// The thresholds are strict, so scores of 12, 20, 32, 40 and 50 unlock the five keys. Keys
		// are only ever set to 1, never cleared.
		if (Score > 11)
			PlayerPrefs.SetInt(Container15, 1);
		
		if (Score > 19)
			PlayerPrefs.SetInt(Container1, 1);
		
		if (Score > 31)
			PlayerPrefs.SetInt(Container2, 1);
		
		if (Score > 39)
			PlayerPrefs.SetInt(Container3, 1);
		
		if (Score > 49)
			PlayerPrefs.SetInt(Container4, 1);
		
		// Counts are saved under the same key Start read them from: per knife for knives above 1,
		// "CAN" for knife -1.
		if (EquipedKnife > 1)
			PlayerPrefs.SetInt("CAP" + EquipedKnife, CapsCounter);
		
		if (EquipedKnife < 0)
			PlayerPrefs.SetInt("CAN", CapsCounter);
		
		
		// Runs on the fifth game over since the last reset; the 0.85 second wait lets
		// "ChangeLevel" begin before "ShowAd" is broadcast.
		if (NumberToShowAd > 4)
		{
			GameObject.Find("Quad").SendMessage("ChangeLevel");
			
			yield return new WaitForSeconds(0.85f);
			
			GameObject.FindGameObjectWithTag("Finish").BroadcastMessage("ShowAd");
			
			NumberToShowAd = 0;
		}
	
	}
	
	/// <summary>
	/// Called once per point; other objects call it.
	/// </summary>
	public virtual void PlusOne()
	{
		Score++;
		MoneyPerScore += 3;
		// Example, with MoneyPerScore starting at 0: three points pay 3, 6 and 9, so MoneyPerRun
		// is 18.
		MoneyPerRun += MoneyPerScore;
		ScoreText.text = " " + Score;
		
		i++;
		
		// Every fourth point below 41 plays the sound and shows "Rank up!" instead of the money
		// gain; i is reset only in this branch.
		if (i == 4 && Score < 41)
		{
			GetComponent<AudioSource>().Play();
			ScreenMoneyMesh.text = "Rank up!";
			i = 0;
		}
			else
				ScreenMoneyMesh.text = "+$" + MoneyPerScore;
		
		// Score 50 also shows "Rank up!", replacing the money text set just above.
		if (Score == 50)
		{
			GetComponent<AudioSource>().Play();
			ScreenMoneyMesh.text = "Rank up!";
		}
	}
	
	/// <summary>
	/// Only changes the count; GameOver saves it.
	/// </summary>
	public virtual void OneCap()
	{
		CapsCounter += 1;
	}
	
	/// <summary>
	/// Counts a second score shown in its own text field; it affects no money, rank or saves.
	/// </summary>
	public virtual void PlusOp()
	{
		OpScore++;
		OpScoreText.text = " " + OpScore;
	}
	
	/// <summary>
	/// Rank changes every four points, in step with PlusOne's message. Scores 0 to 47 use index
	/// Score/4, 48 and 49 reuse 11, and 50 or more use 12, so RankArray needs at least 13 sprites.
	/// Example: score 23 uses index 5.
	/// </summary>
	public virtual void RankEaquls()
	{
		if (Score < 48)
			RankImg.sprite = RankArray[Score/4];
		else if (Score == 48 || Score == 49)
			RankImg.sprite = RankArray[11];
		else
			RankImg.sprite = RankArray[12];
	}
	
	/// <summary>
	/// Empty method with no effect.
	/// </summary>
	public virtual void Main()
	{
	}
}
