/*
 * Runs a knife shop screen in Unity: the player pages through knives with arrow buttons, previews
 * skin variants, buys knives and skins with a coin balance, and equips a choice. All progress
 * lives in PlayerPrefs: the balance under "TotalMoney", ownership and unlock flags under keys
 * built from a prefix plus the page index shopScroll, and the equipped id under "SkinN". Button
 * handlers change shopScroll, SelectedSkin and the XP fields. Update re-reads PlayerPrefs every
 * frame to set lock icons, cost text, the XP bar and the button colour, so a purchase shows on the
 * next frame. Preview handlers only change SelectedSkin and the shown sprite; OnBuy is what writes
 * SelectedSkin to "SkinN".
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ShopScript : MonoBehaviour
{
  public Image KnifePrewStandart;
  public GameObject SkinToBuyStandart;
  /// <summary>
  /// SkinToBuy is the slot (1, 2 or 3) chosen by BuySkin1–BuySkin3, and SkinCost is its price.
  /// OnBuySkin reads both, so one of those handlers must run before the dialog's confirm button is
  /// pressed.
  /// </summary>
  public int SkinToBuy;
  public int SkinCost;
  public Text SkinCostTxt;
  public GameObject BuySkinDg;
  public AudioClip BuySound;
  public AudioClip Equip;
  public GameObject BackB;
  public GameObject LeftArr;
  public GameObject RightArr;
  public GameObject Buy;
  /// <summary>
  /// Lock icons over each variant slot. On knife pages (shopScroll above 1), Update sets each one
  /// every frame from its PlayerPrefs flag, so changing them elsewhere lasts only until the next
  /// frame.
  /// </summary>
  public GameObject Lock;
  public GameObject Lock1;
  public GameObject Lock15;
  public GameObject Lock2;
  public GameObject Lock3;
  public GameObject Lock4;
  public GameObject LockBuy1;
  public GameObject LockBuy2;
  public GameObject LockBuy3;
  public GameObject LockXP3;
  public GameObject LockXP5;
  public GameObject LockFALL;
  public GameObject LockNY;
  public GameObject LockStandart;
  public GameObject SkinKv1;
  public GameObject SkinKv15;
  public GameObject SkinKv2;
  public GameObject SkinKv3;
  public GameObject SkinKv4;
  public GameObject SkinKvBuy1;
  public GameObject SkinKvBuy2;
  public GameObject SkinKvBuy3;
  public GameObject SkinKvXP3;
  public GameObject SkinKvXP5;
  public GameObject SkinFALL;
  public GameObject SkinNY;
  public Image KnifePrew;
  public Image KnifePrew1;
  public Image KnifePrew15;
  public Image KnifePrew2;
  public Image KnifePrew3;
  public Image KnifePrew4;
  public Image KnifePrewBuy1;
  public Image KnifePrewBuy2;
  public Image KnifePrewBuy3;
  public Image KnifePrewXP3;
  public Image KnifePrewXP5;
  public Image KnifePrewFALL;
  public Image KnifePrewNY;
  public GameObject KnifePrewObj;
  public GameObject KnifePrew1Obj;
  public GameObject KnifePrew15Obj;
  public GameObject KnifePrew2Obj;
  public GameObject KnifePrew3Obj;
  public GameObject KnifePrew4Obj;
  public GameObject KnifePrewBuy1Obj;
  public GameObject KnifePrewBuy2Obj;
  public GameObject KnifePrewBuy3Obj;
  public GameObject KnifePrewXP3Obj;
  public GameObject KnifePrewXP5Obj;
  public GameObject KnifePrewFALLObj;
  public GameObject KnifePrewNYObj;
  public Text CostTxt;
  public Text CostLabel;
  public Text TotalMoney;
  /// <summary>
  /// Cost mirrors CostArray[shopScroll] for Show(). AfterBuy is a scratch value holding the balance
  /// after a deduction, before it is saved.
  /// </summary>
  int Cost;
  int AfterBuy;
  /// <summary>
  /// SelectedSkin is the id of the sprite previewed in KnifeR. It is shopScroll plus a per-variant
  /// offset (9, 18, 27, 36, 45, 54, 63, 74, 83, 92, or 101 and 110 for FALL and NY), or 1000–1012
  /// on page 11. It is saved only when OnBuy writes it to "SkinN".
  /// </summary>
  int SelectedSkin;
  public Image KnifeR;
  public Transform Knife;
  /// <summary>
  /// Skins is indexed by shopScroll plus a variant offset. With shopScroll up to 10 and a largest
  /// offset of 92, it needs at least 103 entries. Indices 74 and 75 also serve as the second skin
  /// on pages 0 and 1.
  /// </summary>
  public Sprite[] Skins;
  public Text FadingText;
  public Text FadingText2;
  public int NShop;
  /// <summary>
  /// shopScroll is the current page, kept between 0 and 11 by the arrow handlers. Pages 0 and 1 use
  /// the StandartHolder layout with no price or XP, pages 2–10 take sprites from Skins, and page 11
  /// loads every sprite from Resources by a numeric name.
  /// </summary>
  public int shopScroll;
  /// <summary>
  /// Holds BackButton's coin flip, 0 or 1.
  /// </summary>
  public int LuckOrNot;
  public static int ShowAdShop;

  public GameObject SkinBuy1GameObj;
  public GameObject SkinBuy2GameObj;
  public GameObject SkinBuy3GameObj;
  public GameObject SkinBuyStandartObj;
  public ScrollRect Scroll;

  public GameObject BuySkinButton1;
  public GameObject BuySkinButton2;
  public GameObject BuySkinButton3;

  /// <summary>
  /// Price per page, indexed by shopScroll. Update and OnBuy read entries 2 through 11, so it needs
  /// at least 12 entries.
  /// </summary>
  public int[] CostArray;
  public GameObject Content;
  public GameObject StandartHolder;
  public Image StandartKnife01;
  public GameObject StandartGoldenLock;
  public GameObject StandartGoldenEquip;
  public GameObject StandartGoldenBuy;
  public Image StandartSkinKnife01;
  public Sprite BuySprite;
  public Sprite EquipSprite;
  public Image BuyEquipImageButton;
  public Sprite RateApp;
  /// <summary>
  /// EquipedColor tints the buy/equip button when SelectedSkin matches the saved "SkinN";
  /// NormalColor is used otherwise.
  /// </summary>
  public Color EquipedColor;
  public Color NormalColor;
  public Image ImageExp;
  public int StartValue;
  public int EndValue;
  /// <summary>
  /// XP bar state: CurrentValue is the page's saved XP from "KXP" + shopScroll, StartValue and
  /// EndValue are the XParray bounds of the current level, and TotalDifference is their gap,
  /// recomputed each frame.
  /// </summary>
  public int CurrentValue;
  public int TotalDifference;
  public GameObject XPstuff;
  /// <summary>
  /// KnifeLevel runs 0–4 from the XP thresholds in the arrow handlers. XParray and
  /// LevelRanksSpriteArray are read at KnifeLevel + 1, so both need at least six entries.
  /// </summary>
  public int KnifeLevel;
  public int[] XParray;
  public Text StartXPtext;
  public Text EndXPtext;
  public Text LVLtext;
  public Image CurrentLevelImage;
  public Image NextLevelImage;
  public Sprite[] LevelRanksSpriteArray;
  public GameObject BuyXPstuff;
  public Text CandiesText;
  public GameObject candyTextStuff;

  /// <summary>
  /// Working copy of the "XPB" counter, which the Buy…gamesXP methods load, increase and save back.
  /// </summary>
  public int XpBoostAmount;
  public Text NoMoney;

    // Use this for initialization
  public virtual void Start ()
	{
    // Start hides the XP panel and the buy dialog, then fills every preview slot from Skins using
    // the same offsets as the arrow handlers. The FALL and NY previews are loaded only when the
    // page is above 1.
    XPstuff.SetActive(false);
    BuySkinDg.SetActive(false);
    // The equipped skin id comes from the device and uses the same numbering as SelectedSkin.
    NShop = PlayerPrefs.GetInt("SkinN");
    KnifeR.sprite = Skins[shopScroll];
    KnifePrew.sprite = Skins[shopScroll];
    // Set to Skins[66] whatever the starting page is.
    KnifePrewStandart.sprite = Skins[66];
    SelectedSkin = shopScroll;
    KnifeR.sprite = Skins[shopScroll];
    KnifePrew.sprite = Skins[shopScroll];
    // Example: with shopScroll 3, KnifePrew1 shows Skins[12], KnifePrew15 Skins[66], KnifePrewXP3
    // Skins[77] and KnifePrewBuy3 Skins[95].
    KnifePrew1.sprite = Skins[shopScroll + 9];
    KnifePrew15.sprite = Skins[shopScroll + 63];
    KnifePrew2.sprite = Skins[shopScroll + 18];
    KnifePrew3.sprite = Skins[shopScroll + 27];
    KnifePrew4.sprite = Skins[shopScroll + 36];
    KnifePrewBuy1.sprite = Skins[shopScroll + 45];
    KnifePrewBuy2.sprite = Skins[shopScroll + 54];
    KnifePrewXP3.sprite = Skins[shopScroll + 74];
    KnifePrewXP5.sprite = Skins[shopScroll + 83];
    KnifePrewBuy3.sprite = Skins[shopScroll + 92];

    // Pages 0 and 1 show Skins[74] or Skins[75] as their second standard skin, the same sprite
    // SkinBuyStandart previews.
    if (shopScroll == 0)
    {
      StandartSkinKnife01.sprite = Skins[74];
      StandartKnife01.sprite = Skins[shopScroll];
    }
    if (shopScroll == 1)
    {
      StandartSkinKnife01.sprite = Skins[75];
      StandartKnife01.sprite = Skins[shopScroll];
    }

    // A negative saved balance is reset to 0 before any purchase check reads it.
    if ( PlayerPrefs.GetInt("TotalMoney") < 0 )
      PlayerPrefs.SetInt ("TotalMoney", 0);

    // Knife pages show the Content panel with its variant grid, while pages 0 and 1 swap it for
    // StandartHolder. FALL and NY sprites are loaded by name, e.g. "FL5" and "HNY5" on page 5.
    // Resources.Load returns null when no such asset exists, and the as-cast keeps that null.
    if (shopScroll > 1)
    {
      Content.SetActive(true);
      StandartHolder.SetActive(false);
      KnifePrewFALL.sprite = Resources.Load("FL" + shopScroll, typeof(Sprite)) as Sprite;
      KnifePrewNY.sprite = Resources.Load("HNY" + shopScroll, typeof(Sprite)) as Sprite;
    }
    else
    {
      Content.SetActive(false);
      StandartHolder.SetActive(true);
    }
  }

  // Update is called once per frame
  public virtual void Update()
    {
    // The level label is 1-based: KnifeLevel 0 shows "Level 1".
    LVLtext.text = "Level " + (KnifeLevel + 1);

    // TotalDifference must be set before the bar width below, which divides by it.
    TotalDifference = EndValue - StartValue;

    if (CurrentValue > 0)
    {
      // Above 8750 XP the bar is drawn full at 184 units. Otherwise the width is the percent of
      // the level gained times 1.78, using integer division. Example: with XParray[0] = 0 and
      // EndValue 1250, TotalDifference / 100 is 12, so CurrentValue 600 gives 600 / 12 = 50 and a
      // width of 89.
      if (CurrentValue > 8750)
      {
        ImageExp.rectTransform.sizeDelta = new Vector2(184, ImageExp.rectTransform.sizeDelta.y);
      }
      else
      {
        ImageExp.rectTransform.sizeDelta = new Vector2(((CurrentValue - XParray[KnifeLevel]) / (TotalDifference / 100)) * 1.78f, ImageExp.rectTransform.sizeDelta.y);
      }
    }
    else
    {
      // Zero XP gives an empty bar. This includes unowned knives, for which the arrow handlers set
      // CurrentValue to 0.
      ImageExp.rectTransform.sizeDelta = new Vector2(0, ImageExp.rectTransform.sizeDelta.y);
    }

    // Comparing with "SkinN" lets the button show whether the previewed skin is the one saved as
    // equipped.
    if (SelectedSkin == PlayerPrefs.GetInt("SkinN"))
    {
      BuyEquipImageButton.color = EquipedColor;
    }
    else { BuyEquipImageButton.color = NormalColor; }

    // On pages 0 and 1 no price is shown and the button equips. The standard-page lock and buy
    // widgets follow "BUY" + shopScroll + "1", e.g. "BUY01" on page 0.
    if (shopScroll == 0 || shopScroll == 1)
    {
      KnifeR.color = new Color(255, 255, 255, 1);
      CostTxt.text = string.Empty; CostLabel.text = string.Empty;
      BuyEquipImageButton.sprite = EquipSprite;

      if (PlayerPrefs.GetInt("BUY" + shopScroll + "1") == 1)
      { StandartGoldenLock.SetActive(false); StandartGoldenBuy.SetActive(false); }
      else
      { StandartGoldenLock.SetActive(true); StandartGoldenBuy.SetActive(true); }
    }
    else
    {
      // An unowned knife ("KU" + shopScroll is 0) is drawn as a black silhouette with its price.
      // Page 2 shows the RateApp sprite instead of the buy sprite, because OnBuy unlocks it by
      // opening a store link rather than charging.
      if (PlayerPrefs.GetInt("KU" + shopScroll) == 0)
      {
        if (shopScroll == 2)
          BuyEquipImageButton.sprite = RateApp;
        else
          BuyEquipImageButton.sprite = BuySprite;

        KnifeR.color = new Color(0, 0, 0, 1);
        Cost = CostArray[shopScroll];
        Show();
        // NotOwned turns on all locks, but Lock1 to LockXP5 and LockBuy1/LockBuy2 are set again by
        // the flag checks further down in this same frame. Only Lock keeps its state until the
        // knife is owned.
        NotOwned();
        BuySkinButton1.SetActive(false); BuySkinButton2.SetActive(false);
      }
      if (PlayerPrefs.GetInt("KU" + shopScroll) == 1)
      {
        // Owned knives clear the price text and the main lock.
        KnifeR.color = new Color(255, 255, 255, 255);
        BuyEquipImageButton.sprite = EquipSprite;
        Hide(); Lock.SetActive(false);
      }

      // Each bought skin slot k is flagged by "BUY" + shopScroll + k; e.g. page 4, slot 2 reads
      // "BUY42". The buy button of an unbought slot appears only once the knife itself is owned.
      if (PlayerPrefs.GetInt("BUY" + shopScroll + "1") == 1)
      {
        LockBuy1.SetActive(false);
        BuySkinButton1.SetActive(false);
      }
      else
      {
        LockBuy1.SetActive(true);
        if (PlayerPrefs.GetInt("KU" + shopScroll) == 1) BuySkinButton1.SetActive(true);
        else BuySkinButton1.SetActive(false);
      }

      if (PlayerPrefs.GetInt("BUY" + shopScroll + "2") == 1)
      {
        LockBuy2.SetActive(false);
        BuySkinButton2.SetActive(false);
      }
      else
      {
        LockBuy2.SetActive(true);
        if (PlayerPrefs.GetInt("KU" + shopScroll) == 1) BuySkinButton2.SetActive(true);
        else BuySkinButton2.SetActive(false);
      }

      if (PlayerPrefs.GetInt("BUY" + shopScroll + "3") == 1)
      {
        LockBuy3.SetActive(false);
        BuySkinButton3.SetActive(false);
      }
      else
      {
        LockBuy3.SetActive(true);
        if (PlayerPrefs.GetInt("KU" + shopScroll) == 1) BuySkinButton3.SetActive(true);
        else BuySkinButton3.SetActive(false);
      }

      // Each variant lock follows its own condition. Slot locks use the "BSC" flags. XP3 and XP5
      // use the thresholds 4500 and 8750 or the "KXP" + page + "3"/"5" flags. FALL needs a "CAP" +
      // page count above 9. NY needs the shared "CAN" total to be at least five times the page
      // number, e.g. 30 on page 6.
      if (PlayerPrefs.GetInt("BSC" + shopScroll + "1") == 1) Lock1.SetActive(false); else Lock1.SetActive(true);
      if (PlayerPrefs.GetInt("BSC" + shopScroll + "15") == 1) Lock15.SetActive(false); else Lock15.SetActive(true);
      if (PlayerPrefs.GetInt("BSC" + shopScroll + "2") == 1) Lock2.SetActive(false); else Lock2.SetActive(true);
      if (PlayerPrefs.GetInt("BSC" + shopScroll + "3") == 1) Lock3.SetActive(false); else Lock3.SetActive(true);
      if (PlayerPrefs.GetInt("BSC" + shopScroll + "4") == 1) Lock4.SetActive(false); else Lock4.SetActive(true);
      if (CurrentValue > 4500 || PlayerPrefs.GetInt("KXP" + shopScroll + "3") == 1) LockXP3.SetActive(false); else LockXP3.SetActive(true);
      if (CurrentValue > 8750 || PlayerPrefs.GetInt("KXP" + shopScroll + "5") == 1) LockXP5.SetActive(false); else LockXP5.SetActive(true);
      if (PlayerPrefs.GetInt("CAP" + shopScroll) > 9) LockFALL.SetActive(false); else LockFALL.SetActive(true);
      if (PlayerPrefs.GetInt("CAN") >= shopScroll * 5) LockNY.SetActive(false); else LockNY.SetActive(true);

    }

    // Rewritten every frame, so the "$" prefix replaces the plain number that the XP purchase
    // methods write, on the next frame.
    TotalMoney.text = "$" + PlayerPrefs.GetInt("TotalMoney");
    }

  /// <summary>
  /// Like every purchase and equip method here, this needs an AudioSource on the same GameObject.
  /// </summary>
  public virtual void PlayASound() { GetComponent<AudioSource>().PlayOneShot(Equip); }

  /// <summary>
  /// Shows every lock icon of the page; Update calls it for unowned knives.
  /// </summary>
  public virtual void NotOwned()
  {
    Lock.SetActive(true); Lock1.SetActive(true); Lock15.SetActive(true); Lock2.SetActive(true); Lock3.SetActive(true); Lock4.SetActive(true);
    LockBuy1.SetActive(true); LockBuy2.SetActive(true);
    LockXP3.SetActive(true); LockXP5.SetActive(true);
  }

  public virtual void Hide()
  {
    CostLabel.text = string.Empty; CostTxt.text = string.Empty;
  }

  /// <summary>
  /// Prints "COST" and the current Cost, which Update sets from CostArray just before calling this.
  /// </summary>
  public virtual void Show()
  {
    CostLabel.text = "COST"; CostTxt.text = "$" + Cost;
  }


  public virtual void BackButton()
  {
    // Random.Range with int bounds excludes the upper bound, so LuckOrNot is 0 or 1. About half of
    // the exits broadcast "ShowVideo" to the object tagged "Finish" before loading MainMenu.
    LuckOrNot = Random.Range(0, 2);
    if (LuckOrNot == 1)
    {
      GameObject.FindGameObjectWithTag("Finish").BroadcastMessage("ShowVideo");
      Application.LoadLevel("MainMenu");
    }
    else
    Application.LoadLevel("MainMenu");
  }

  public virtual void ComeOn() { }

  /// <summary>
  /// Steps one page left, stopping at 0, then reloads the XP state and all preview sprites for the
  /// new page. SelectedSkin resets to the page's base knife, so a variant previewed earlier is
  /// dropped.
  /// </summary>
  public virtual void OnLeftArr()
  {

    if (shopScroll > 0)
    {
      shopScroll--;
      SelectedSkin = shopScroll;

      if (shopScroll > 1)
      {
        // Shows the NY requirement of five per page index, matching the "CAN" check in Update and
        // EquipNY.
        CandiesText.text = "" + (shopScroll * 5);
        Content.SetActive(true); StandartHolder.SetActive(false);
        candyTextStuff.SetActive(false);

        // XP details appear only for owned knives. Unowned ones get CurrentValue 0, so the bar and
        // the XP-based locks stay empty.
        if (PlayerPrefs.GetInt("KU" + shopScroll) == 1)
        {
          XPstuff.SetActive(true);
          CurrentValue = PlayerPrefs.GetInt("KXP" + shopScroll);
          // Level from saved XP: up to 1250 is 0, up to 2750 is 1, up to 4500 is 2, up to 6500 is
          // 3, and above 6500 is 4. Example: 3000 XP passes the 1250 and 2750 checks but not 4500,
          // giving level 2.
          if (CurrentValue > 1250)
            if (CurrentValue > 2750)
              if (CurrentValue > 4500)
                if (CurrentValue > 6500)
                  if (CurrentValue > 8750)
                    KnifeLevel = 4;
                  else KnifeLevel = 4;
                else KnifeLevel = 3;
              else KnifeLevel = 2;
            else KnifeLevel = 1;
          else KnifeLevel = 0;

          // EndValue is the next level's threshold and StartValue the current one, with level 0
          // starting at 0. Update uses both for the bar width.
          EndValue = XParray[KnifeLevel + 1];
          EndXPtext.text = "" + EndValue;
          CurrentLevelImage.sprite = LevelRanksSpriteArray[KnifeLevel];
          NextLevelImage.sprite = LevelRanksSpriteArray[KnifeLevel + 1];
          if (KnifeLevel > 0)
          {
            StartValue = XParray[KnifeLevel];
            StartXPtext.text = "" + StartValue;
          }
          else
          {
            StartValue = 0;
            StartXPtext.text = "0";
          }
          // Past 8750 the bar is full, so both range labels are blanked.
          if (CurrentValue > 8750)
          {
            EndXPtext.text = "";
            StartXPtext.text = "";
          }
        }
        else
        {
          XPstuff.SetActive(false);
          CurrentValue = 0;
        }
      }
      else
        {
          XPstuff.SetActive(false);
          Content.SetActive(false); StandartHolder.SetActive(true);
        }

      // Same offsets as Start. Moving left never lands on page 11, so Skins covers every case
      // here.
      KnifeR.sprite = Skins[shopScroll];
      KnifePrew.sprite = Skins[shopScroll];
      KnifePrew1.sprite = Skins[shopScroll + 9];
      KnifePrew15.sprite = Skins[shopScroll + 63];
      KnifePrew2.sprite = Skins[shopScroll + 18];
      KnifePrew3.sprite = Skins[shopScroll + 27];
      KnifePrew4.sprite = Skins[shopScroll + 36];
      KnifePrewBuy1.sprite = Skins[shopScroll + 45];
      KnifePrewBuy2.sprite = Skins[shopScroll + 54];
      KnifePrewXP3.sprite = Skins[shopScroll + 74];
      KnifePrewXP5.sprite = Skins[shopScroll + 83];
      KnifePrewFALL.sprite = Resources.Load("FL" + shopScroll, typeof(Sprite)) as Sprite;
      KnifePrewNY.sprite = Resources.Load("HNY" + shopScroll, typeof(Sprite)) as Sprite;
      KnifePrewBuy3.sprite = Skins[shopScroll + 92];
    }

    // These standard-page sprites are set even when the page did not change, e.g. when pressing
    // left on page 0.
    if (shopScroll == 0)
    {
      StandartSkinKnife01.sprite = Skins[74];
      StandartKnife01.sprite = Skins[shopScroll];
    }
    if (shopScroll == 1)
    {
      StandartSkinKnife01.sprite = Skins[75];
      StandartKnife01.sprite = Skins[shopScroll];
    }
  }

  /// <summary>
  /// Steps one page right, stopping at 11, and reloads XP state and sprites the same way as
  /// OnLeftArr. Page 11 sets SelectedSkin to 1000 and takes every sprite from Resources instead of
  /// Skins.
  /// </summary>
  public virtual void OnRightArr()
  {
    if (shopScroll < 11)
    {
      shopScroll++;
      SelectedSkin = shopScroll;
      if (shopScroll == 11) SelectedSkin = 1000;
      if (shopScroll > 1)
      {
        CandiesText.text = "" + (shopScroll * 5);
        Content.SetActive(true); StandartHolder.SetActive(false);
        if (PlayerPrefs.GetInt("KU" + shopScroll) == 1)
        {
          XPstuff.SetActive(true);
          CurrentValue = PlayerPrefs.GetInt("KXP" + shopScroll);
          if (CurrentValue > 1250)
            if (CurrentValue > 2750)
              if (CurrentValue > 4500)
                if (CurrentValue > 6500)
                  if (CurrentValue > 8750)
                    KnifeLevel = 4;
                  else KnifeLevel = 4;
                else KnifeLevel = 3;
              else KnifeLevel = 2;
            else KnifeLevel = 1;
          else KnifeLevel = 0;

          EndValue = XParray[KnifeLevel + 1]; EndXPtext.text = "" + EndValue;
          CurrentLevelImage.sprite = LevelRanksSpriteArray[KnifeLevel];
          NextLevelImage.sprite = LevelRanksSpriteArray[KnifeLevel + 1];
          if (KnifeLevel > 0)
          {
            StartValue = XParray[KnifeLevel]; StartXPtext.text = "" + StartValue;
          }
          else
          {
            StartValue = 0; StartXPtext.text = "0";
          }
          if (CurrentValue > 8750)
          {
            EndXPtext.text = "";
            StartXPtext.text = "";
          }
        }
        else
        {
          XPstuff.SetActive(false);
          CurrentValue = 0;
        }

      }
      else
        XPstuff.SetActive(false);

      if (shopScroll < 11)
      {
        KnifeR.sprite = Skins[shopScroll];
        KnifePrew.sprite = Skins[shopScroll];
        KnifePrew1.sprite = Skins[shopScroll + 9];
        KnifePrew15.sprite = Skins[shopScroll + 63];
        KnifePrew2.sprite = Skins[shopScroll + 18];
        KnifePrew3.sprite = Skins[shopScroll + 27];
        KnifePrew4.sprite = Skins[shopScroll + 36];
        KnifePrewBuy1.sprite = Skins[shopScroll + 45];
        KnifePrewBuy2.sprite = Skins[shopScroll + 54];
        KnifePrewXP3.sprite = Skins[shopScroll + 74];
        KnifePrewXP5.sprite = Skins[shopScroll + 83];
        KnifePrewFALL.sprite = Resources.Load("FL" + shopScroll, typeof(Sprite)) as Sprite;
        KnifePrewNY.sprite = Resources.Load("HNY" + shopScroll, typeof(Sprite)) as Sprite;
        KnifePrewBuy3.sprite = Skins[shopScroll + 92];

      }
      else
      {
        // These resource names are the same numbers the Equip and Skin handlers store in
        // SelectedSkin for page 11. That lets an id above 999 be loaded by name, as Skin() does.
        KnifeR.sprite = Resources.Load("1000", typeof(Sprite)) as Sprite;
        KnifePrew.sprite = Resources.Load("1000", typeof(Sprite)) as Sprite;
        KnifePrew1.sprite = Resources.Load("1002", typeof(Sprite)) as Sprite;
        KnifePrew15.sprite = Resources.Load("1001", typeof(Sprite)) as Sprite;
        KnifePrew2.sprite = Resources.Load("1003", typeof(Sprite)) as Sprite;
        KnifePrew3.sprite = Resources.Load("1004", typeof(Sprite)) as Sprite;
        KnifePrew4.sprite = Resources.Load("1005", typeof(Sprite)) as Sprite;
        KnifePrewBuy1.sprite = Resources.Load("1006", typeof(Sprite)) as Sprite;
        KnifePrewBuy2.sprite = Resources.Load("1007", typeof(Sprite)) as Sprite;
        KnifePrewXP3.sprite = Resources.Load("1009", typeof(Sprite)) as Sprite;
        KnifePrewXP5.sprite = Resources.Load("1010", typeof(Sprite)) as Sprite;
        KnifePrewFALL.sprite = Resources.Load("1011", typeof(Sprite)) as Sprite;
        KnifePrewNY.sprite = Resources.Load("1012", typeof(Sprite)) as Sprite;
        KnifePrewBuy3.sprite = Resources.Load("1008", typeof(Sprite)) as Sprite;
      }
    }
    if (shopScroll == 0)
    {
      StandartSkinKnife01.sprite = Skins[74];
      StandartKnife01.sprite = Skins[shopScroll];
    }
    if (shopScroll == 1)
    {
      StandartSkinKnife01.sprite = Skins[75];
      StandartKnife01.sprite = Skins[shopScroll];
    }
  }

  /// <summary>
  /// Each Equip… handler shows a variant in KnifeR and sets SelectedSkin only when its unlock
  /// condition holds, and does nothing otherwise. None of them saves; OnBuy does. This one needs
  /// the knife owned on pages above 1.
  /// </summary>
  public virtual void EquipStandart()
  {
    if (shopScroll > 1)
    {

      if (PlayerPrefs.GetInt("KU" + shopScroll) == 1)
        if (shopScroll == 11)
        {
          KnifeR.sprite = Resources.Load("1000", typeof(Sprite)) as Sprite;
          SelectedSkin = 1000;
        }
        else
        {
          KnifeR.sprite = Skins[shopScroll];
          SelectedSkin = shopScroll;
        }
    }
    else
    {
      KnifeR.sprite = Skins[shopScroll];
      SelectedSkin = shopScroll;
    }
  }

  /// <summary>
  /// Checks the "15" slot flag and uses offset 63, the same pair used by KnifePrew15 and Skin15.
  /// </summary>
  public virtual void EquipThree()
  {
    if (PlayerPrefs.GetInt("BSC" + shopScroll + "15") == 1)
      if (shopScroll == 11)
      {
        KnifeR.sprite = Resources.Load("1001", typeof(Sprite)) as Sprite;
        SelectedSkin = 1001;
      }
      else
      {
        KnifeR.sprite = Skins[shopScroll + 63];
        SelectedSkin = shopScroll + 63;
      }
  }

  /// <summary>
  /// Slot 1 flag with offset 9; e.g. page 5 stores id 14.
  /// </summary>
  public virtual void EquipAk()
  {
    if (PlayerPrefs.GetInt("BSC" + shopScroll + "1") == 1)
      if (shopScroll == 11)
      {
        KnifeR.sprite = Resources.Load("1002", typeof(Sprite)) as Sprite;
        SelectedSkin = 1002;
      }
      else
      {
        KnifeR.sprite = Skins[shopScroll + 9];
        SelectedSkin = shopScroll + 9;
      }
  }

  public virtual void EquipBigStar()
  {
    if (PlayerPrefs.GetInt("BSC" + shopScroll + "2") == 1)
      if (shopScroll == 11)
      {
        KnifeR.sprite = Resources.Load("1003", typeof(Sprite)) as Sprite;
        SelectedSkin = 1003;
      }
      else
      {
        KnifeR.sprite = Skins[shopScroll + 18];
        SelectedSkin = shopScroll + 18;
      }
  }

  public virtual void EquipEagle()
  {
    if (PlayerPrefs.GetInt("BSC" + shopScroll + "3") == 1)
      if (shopScroll == 11)
      {
        KnifeR.sprite = Resources.Load("1004", typeof(Sprite)) as Sprite;
        SelectedSkin = 1004;
      }
      else
      {
        KnifeR.sprite = Skins[shopScroll + 27];
        SelectedSkin = shopScroll + 27;
      }
  }

  public virtual void EquipGlobal()
  {
    if (PlayerPrefs.GetInt("BSC" + shopScroll + "4") == 1)
      if (shopScroll == 11)
      {
        KnifeR.sprite = Resources.Load("1005", typeof(Sprite)) as Sprite;
        SelectedSkin = 1005;
      }
      else
      {
        KnifeR.sprite = Skins[shopScroll + 36];
        SelectedSkin = shopScroll + 36;
      }
  }

  public virtual void EquipSkinBuy11()
  {
    if (PlayerPrefs.GetInt("BUY" + shopScroll + "1") == 1)
      if (shopScroll == 11)
      {
        KnifeR.sprite = Resources.Load("1006", typeof(Sprite)) as Sprite;
        SelectedSkin = 1006;
      }
      else
      {
        KnifeR.sprite = Skins[shopScroll + 45];

        SelectedSkin = shopScroll + 45;
      }
  }
  public virtual void EquipSkinBuy22()
  {
    if (PlayerPrefs.GetInt("BUY" + shopScroll + "2") == 1)
      if (shopScroll == 11)
      {
        KnifeR.sprite = Resources.Load("1007", typeof(Sprite)) as Sprite;
        SelectedSkin = 1007;
      }
      else
      {
        KnifeR.sprite = Skins[shopScroll + 54];

        SelectedSkin = shopScroll + 54;
      }
  }

  public virtual void EquipSkinBuy33()
  {
    if (PlayerPrefs.GetInt("BUY" + shopScroll + "3") == 1)
      if (shopScroll == 11)
      {
        KnifeR.sprite = Resources.Load("1008", typeof(Sprite)) as Sprite;
        SelectedSkin = 1008;
      }
      else
      {
        KnifeR.sprite = Skins[shopScroll + 92];

        SelectedSkin = shopScroll + 92;
      }
  }

  /// <summary>
  /// Gated by the first bought-skin flag. It shows the offset-74 sprite, or resource "1009" with id
  /// 1009 on page 11.
  /// </summary>
  public virtual void EquipGolden()
  {
    if (PlayerPrefs.GetInt("BUY" + shopScroll + "1") == 1)
    {
      KnifeR.sprite = shopScroll == 11 ? Resources.Load("1009", typeof(Sprite)) as Sprite : Skins[shopScroll + 74];
      SelectedSkin = shopScroll + 74;
      if (shopScroll == 11) SelectedSkin = 1009;
    }
  }

  public virtual void EquipXP3()
  {
    // XP variants unlock either by the current XP or by a saved "KXP" flag, the same test Update
    // uses for LockXP3. CurrentValue is that of the page last loaded by an arrow handler.
    if (CurrentValue > 4500 || PlayerPrefs.GetInt("KXP" + shopScroll + "3") == 1)
      if (shopScroll == 11)
      {
        KnifeR.sprite = Resources.Load("1009", typeof(Sprite)) as Sprite;
        SelectedSkin = 1009;
      }
      else
      {
        KnifeR.sprite = Skins[shopScroll + 74];
        SelectedSkin = shopScroll + 74;
      }
  }

  public virtual void EquipXP5()
  {
    // Same test as EquipXP3 with the 8750 threshold and the "5" flag, using offset 83.
    if (CurrentValue > 8750 || PlayerPrefs.GetInt("KXP" + shopScroll + "5") == 1)
      if (shopScroll == 11)
      {
        KnifeR.sprite = Resources.Load("1010", typeof(Sprite)) as Sprite;
        SelectedSkin = 1010;
      }
      else
      {
        KnifeR.sprite = Skins[shopScroll + 83];
        SelectedSkin = shopScroll + 83;
      }
  }

  public virtual void EquipFALL()
  {
    // FALL variants are loaded from Resources as "FL" + page and get id shopScroll + 101, e.g. 107
    // on page 6.
    if (PlayerPrefs.GetInt("CAP" + shopScroll) > 9)
      if (shopScroll == 11)
      {
        KnifeR.sprite = Resources.Load("1011", typeof(Sprite)) as Sprite;
        SelectedSkin = 1011;
      }
      else
      {
        KnifeR.sprite = Resources.Load("FL" + shopScroll, typeof(Sprite)) as Sprite;
        SelectedSkin = shopScroll + 101;
      }
  }

  public virtual void EquipNY()
  {
    // NY needs a "CAN" count of at least five per page index; e.g. page 4 needs 20. The id is
    // shopScroll + 110, or 1012 on page 11.
    if (PlayerPrefs.GetInt("CAN") >= shopScroll * 5)
    {
      KnifeR.sprite = Resources.Load(shopScroll == 11 ? "1012" : "HNY" + shopScroll, typeof(Sprite)) as Sprite;
      SelectedSkin = shopScroll + 110;
      if (shopScroll == 11) SelectedSkin = 1012;
    }
  }

  /// <summary>
  /// Main buy/equip button. On pages 0 and 1 it saves SelectedSkin as "SkinN". Page 2 is unlocked
  /// by opening a store link instead of spending money. Other pages charge CostArray[shopScroll]
  /// when the balance is strictly greater than the price. The ownership check at the end runs in
  /// the same call, so a fresh purchase also equips the previewed skin.
  /// </summary>
  public virtual void OnBuy()
  {
    if (shopScroll > 1)
      if (shopScroll == 2)
        if (PlayerPrefs.GetInt("KU" + shopScroll) == 1)
        {
          GetComponent<AudioSource>().PlayOneShot(Equip);
          NShop = SelectedSkin;
          PlayerPrefs.SetInt("SkinN", NShop);
        }
        else
        {
          // After this unlock the XP panel is reset to the level 0 range of 0 to 1250, and
          // CurrentValue is read from saved XP.
          XPstuff.SetActive(true);
          Application.OpenURL("market://details?id=com.example.knifegame");
          PlayerPrefs.SetInt("KU" + shopScroll, 1);
          GetComponent<AudioSource>().PlayOneShot(BuySound);
          CurrentLevelImage.sprite = LevelRanksSpriteArray[0];
          NextLevelImage.sprite = LevelRanksSpriteArray[1];
          EndXPtext.text = "1250";
          StartXPtext.text = "0";
          CurrentValue = PlayerPrefs.GetInt("KXP" + shopScroll);
        }
        else
        {
          if (PlayerPrefs.GetInt("KU" + shopScroll) == 0 && PlayerPrefs.GetInt("TotalMoney") > CostArray[shopScroll])
        {
          AfterBuy = PlayerPrefs.GetInt("TotalMoney") - CostArray[shopScroll];
          PlayerPrefs.SetInt("TotalMoney", AfterBuy);
          PlayerPrefs.SetInt("KU" + shopScroll, 1);
          XPstuff.SetActive(true);
          GetComponent<AudioSource>().PlayOneShot(BuySound);
          CurrentValue = PlayerPrefs.GetInt("KXP" + shopScroll);
            CurrentLevelImage.sprite = LevelRanksSpriteArray[0];
            NextLevelImage.sprite = LevelRanksSpriteArray[1];
            EndXPtext.text = "1250";
            StartXPtext.text = "0";
            KnifeLevel = 0;
            // FirstKnife and the two broadcasts notify the object named "GoogleGameServices".
            // BroadcastMessage calls the named method on components of that object and its
            // children.
            FirstKnife ();
          GameObject.Find("GoogleGameServices").BroadcastMessage("SpendMoney", CostArray[shopScroll]);
          GameObject.Find("GoogleGameServices").BroadcastMessage("PlusOneKnife");
        }

        // Not owned and short of money: FadingText becomes fully opaque, with only its alpha
        // changed.
        if (PlayerPrefs.GetInt("KU" + shopScroll) == 0 && PlayerPrefs.GetInt("TotalMoney") < CostArray[shopScroll])
        {
          Color fadeColor = FadingText.color;
          fadeColor.a = 1;
          FadingText.color = fadeColor;
        }

        if (PlayerPrefs.GetInt("KU" + shopScroll) == 1)
        {
          GetComponent<AudioSource>().PlayOneShot(Equip);
          NShop = SelectedSkin;
          PlayerPrefs.SetInt("SkinN", NShop);
        }
    }
    else
    {
      GetComponent<AudioSource>().PlayOneShot(Equip);
      NShop = SelectedSkin;
      PlayerPrefs.SetInt("SkinN", NShop);
    }
  }

  /// <summary>
  /// The Skin… handlers preview a slot without any ownership check. They set SelectedSkin and draw
  /// it in KnifeR, loading ids above 999 from Resources by number and others from Skins. On pages 0
  /// and 1, only Skin and SkinBuyStandart change anything.
  /// </summary>
  public virtual void Skin()
  {
    if (shopScroll != 0 && shopScroll != 1)
    {
        SelectedSkin = shopScroll;
        if (shopScroll == 11) SelectedSkin = 1000;
        KnifeR.sprite = SelectedSkin > 999 ? Resources.Load("" + SelectedSkin, typeof(Sprite)) as Sprite : Skins[SelectedSkin];
    }

    if (shopScroll == 0)
    {
      SelectedSkin = shopScroll;
      KnifeR.sprite = Skins[0];
    }

    if (shopScroll == 1)
    {
      SelectedSkin = shopScroll;
      KnifeR.sprite = Skins[1];
    }
  }

  public virtual void Skin1()
  {
    if (shopScroll != 0 && shopScroll != 1)
    {
      // Example: page 7 previews Skins[16]; page 11 loads resource "1002".
      SelectedSkin = shopScroll + 9;
      if (shopScroll == 11) SelectedSkin = 1002;
      KnifeR.sprite = SelectedSkin > 999 ? Resources.Load("" + SelectedSkin, typeof(Sprite)) as Sprite : Skins[SelectedSkin];
    }
  }

  public virtual void Skin15()
  {
    if (shopScroll != 0 && shopScroll != 1)
    {
      SelectedSkin = shopScroll + 63;
      if (shopScroll == 11) SelectedSkin = 1001;
      KnifeR.sprite = SelectedSkin > 999 ? Resources.Load("" + SelectedSkin, typeof(Sprite)) as Sprite : Skins[SelectedSkin];
    }
  }

  public virtual void Skin2()
  {
    if (shopScroll != 0 && shopScroll != 1)
    {
        SelectedSkin = shopScroll + 18;
        if (shopScroll == 11) SelectedSkin = 1003;
        KnifeR.sprite = SelectedSkin > 999 ? Resources.Load("" + SelectedSkin, typeof(Sprite)) as Sprite : Skins[SelectedSkin];
    }
  }

  public virtual void Skin3()
  {
    if (shopScroll != 0 && shopScroll != 1)
    {
        SelectedSkin = shopScroll + 27;
        if (shopScroll == 11) SelectedSkin = 1004;
        KnifeR.sprite = SelectedSkin > 999 ? Resources.Load("" + SelectedSkin, typeof(Sprite)) as Sprite : Skins[SelectedSkin];
    }
  }

  public virtual void Skin4()
  {
    if (shopScroll != 0 && shopScroll != 1)
    {
        SelectedSkin = shopScroll + 36;
        if (shopScroll == 11) SelectedSkin = 1005;
        KnifeR.sprite = SelectedSkin > 999 ? Resources.Load("" + SelectedSkin, typeof(Sprite)) as Sprite : Skins[SelectedSkin];
    }
  }

  public virtual void SkinBuy1()
  {
    if (shopScroll != 0 && shopScroll != 1)
    {
        SelectedSkin = shopScroll + 45;
        if (shopScroll == 11) SelectedSkin = 1006;
        KnifeR.sprite = SelectedSkin > 999 ? Resources.Load("" + SelectedSkin, typeof(Sprite)) as Sprite : Skins[SelectedSkin];
    }
  }

  public virtual void SkinBuy2()
  {
    if (shopScroll != 0 && shopScroll != 1)
    {
        SelectedSkin = shopScroll + 54;
        if (shopScroll == 11) SelectedSkin = 1007;
        KnifeR.sprite = SelectedSkin > 999 ? Resources.Load("" + SelectedSkin, typeof(Sprite)) as Sprite : Skins[SelectedSkin];
    }
  }

  public virtual void SkinBuy3()
  {
    if (shopScroll != 0 && shopScroll != 1)
    {
        SelectedSkin = shopScroll + 92;
        if (shopScroll == 11) SelectedSkin = 1008;
        KnifeR.sprite = SelectedSkin > 999 ? Resources.Load("" + SelectedSkin, typeof(Sprite)) as Sprite : Skins[SelectedSkin];
    }
  }

  /// <summary>
  /// Previews the standard-page skin: Skins[74] on page 0, Skins[75] on page 1.
  /// </summary>
  public virtual void SkinBuyStandart()
  {
    if (shopScroll == 0)
    {
        SelectedSkin = 74;
        KnifeR.sprite = Skins[74];
    }
    if (shopScroll == 1)
    {
        SelectedSkin = 75;
        KnifeR.sprite = Skins[75];
    }
  }

  /// <summary>
  /// BuySkin1–BuySkin3 open the confirm dialog for slot 1, 2 or 3 at 6000, 8000 and 9500; slot 1
  /// costs 4000 on pages 0 and 1. Nothing is charged until OnBuySkin.
  /// </summary>
  public virtual void BuySkin1()
  {
    BuySkinDg.SetActive(true);
    SkinCost = 6000;
    SkinToBuy = 1;
    if (shopScroll == 0 || shopScroll == 1) SkinCost = 4000;
    SkinCostTxt.text = "$" + SkinCost;
  }

  public virtual void BuySkin2()
  {
    BuySkinDg.SetActive(true);
    SkinCost = 8000;
    SkinToBuy = 2;
    SkinCostTxt.text = "$" + SkinCost;
  }

  public virtual void BuySkin3()
  {
    BuySkinDg.SetActive(true);
    SkinCost = 9500;
    SkinToBuy = 3;
    SkinCostTxt.text = "$" + SkinCost;
  }

  /// <summary>
  /// Charges SkinCost for the slot in SkinToBuy when the balance is strictly greater than the
  /// price. It then sets "BUY" + shopScroll + slot, closes the dialog and broadcasts "FirstSkin".
  /// Example: page 3, slot 2 with a balance of 10000 leaves 2000 and sets "BUY32". An equal balance
  /// and price does not buy.
  /// </summary>
  public virtual void OnBuySkin()
  {
    if (SkinToBuy == 1 && PlayerPrefs.GetInt("TotalMoney") > SkinCost)
    {
      AfterBuy = PlayerPrefs.GetInt("TotalMoney") - SkinCost;
      PlayerPrefs.SetInt("TotalMoney", AfterBuy);
      PlayerPrefs.SetInt("BUY" + shopScroll + "1", 1);
      GetComponent<AudioSource>().PlayOneShot(BuySound);
      BuySkinDg.SetActive(false);
      GameObject.Find("GoogleGameServices").BroadcastMessage("FirstSkin");
    }
    if (SkinToBuy == 2 && PlayerPrefs.GetInt("TotalMoney") > SkinCost)
    {
      AfterBuy = PlayerPrefs.GetInt("TotalMoney") - SkinCost;
      PlayerPrefs.SetInt("TotalMoney", AfterBuy);
      PlayerPrefs.SetInt("BUY" + shopScroll + "2", 1);
      GetComponent<AudioSource>().PlayOneShot(BuySound);
      BuySkinDg.SetActive(false);
      GameObject.Find("GoogleGameServices").BroadcastMessage("FirstSkin");
    }
    if (SkinToBuy == 3 && PlayerPrefs.GetInt("TotalMoney") > SkinCost)
    {
      AfterBuy = PlayerPrefs.GetInt("TotalMoney") - SkinCost;
      PlayerPrefs.SetInt("TotalMoney", AfterBuy);
      PlayerPrefs.SetInt("BUY" + shopScroll + "3", 1);
      GetComponent<AudioSource>().PlayOneShot(BuySound);
      BuySkinDg.SetActive(false);
      GameObject.Find("GoogleGameServices").BroadcastMessage("FirstSkin");
    }

    // Reads the balance left after any purchase above, and makes FadingText2 opaque when it is
    // below SkinCost.
    if (PlayerPrefs.GetInt("TotalMoney") < SkinCost)
    {
      Color fadeColor = FadingText2.color;
      fadeColor.a = 1;
      FadingText2.color = fadeColor;
    }
  }

  public virtual void CancelBuy() { BuySkinDg.SetActive(false); }
  public virtual void FirstKnife() { GameObject.Find("GoogleGameServices").BroadcastMessage("FirstKnife"); }
  public virtual void BuyXPstuffSetActive() { BuyXPstuff.SetActive(true); }
  public virtual void CloseXPbuyStuff() { BuyXPstuff.SetActive(false); }
  /// <summary>
  /// The XP packs charge 1000, 1999 or 2999 when the balance is at least that much, add 15, 30 or
  /// 50 to the saved "XPB" counter, and close the pack panel. Too little money makes NoMoney opaque
  /// instead. Example: a balance of 1500 buys this pack and leaves 500.
  /// </summary>
  public virtual void Buy15gamesXP()
  {
    if (PlayerPrefs.GetInt("TotalMoney") >= 1000)
    {
      AfterBuy = PlayerPrefs.GetInt("TotalMoney") - 1000;
      PlayerPrefs.SetInt("TotalMoney", AfterBuy);
      TotalMoney.text = "" + AfterBuy;
      XpBoostAmount = PlayerPrefs.GetInt("XPB");
      XpBoostAmount += 15;
      PlayerPrefs.SetInt("XPB", XpBoostAmount);
      GetComponent<AudioSource>().PlayOneShot(BuySound);
      BuyXPstuff.SetActive(false);
    }
    else
    {
      Color noMoneyColor = NoMoney.color;
      noMoneyColor.a = 1;
      NoMoney.color = noMoneyColor;
    }
  }

  /// <summary>
  /// Same flow with price 1999 and 30 added; e.g. a balance of 2500 leaves 501.
  /// </summary>
  public virtual void Buy30gamesXP()
  {
    if (PlayerPrefs.GetInt("TotalMoney") >= 1999)
    {
      AfterBuy = PlayerPrefs.GetInt("TotalMoney") - 1999;
      PlayerPrefs.SetInt("TotalMoney", AfterBuy);
      TotalMoney.text = "" + AfterBuy;
      XpBoostAmount = PlayerPrefs.GetInt("XPB");
      XpBoostAmount += 30;
      PlayerPrefs.SetInt("XPB", XpBoostAmount);
      GetComponent<AudioSource>().PlayOneShot(BuySound);
      BuyXPstuff.SetActive(false);
    }
    else
    {
      Color noMoneyColor = NoMoney.color;
      noMoneyColor.a = 1;
      NoMoney.color = noMoneyColor;
    }
  }

  /// <summary>
  /// Same flow with price 2999 and 50 added; a balance of exactly 2999 buys it and leaves 0.
  /// </summary>
  public virtual void Buy50gamesXP()
  {
    if (PlayerPrefs.GetInt("TotalMoney") >= 2999)
    {
      AfterBuy = PlayerPrefs.GetInt("TotalMoney") - 2999;
      PlayerPrefs.SetInt("TotalMoney", AfterBuy);
      TotalMoney.text = "" + AfterBuy;
      XpBoostAmount = PlayerPrefs.GetInt("XPB");
      XpBoostAmount += 50;
      PlayerPrefs.SetInt("XPB", XpBoostAmount);
      GetComponent<AudioSource>().PlayOneShot(BuySound);
      BuyXPstuff.SetActive(false);
    }
    else
    {
      Color noMoneyColor = NoMoney.color;
      noMoneyColor.a = 1;
      NoMoney.color = noMoneyColor;
    }
  }

}
