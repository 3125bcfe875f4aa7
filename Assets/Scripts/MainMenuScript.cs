/*
 * Runs the main menu: scene buttons, an info panel, a staged versus screen and a daily prize spin.
 * StartDailySpin fills twelve tiles and their codes in containers, sets a starting speed in
 * RandomRewardFloat and starts the roll. Update bleeds that speed off at 65 per second while
 * RollaScroll moves the strip by it and calls SwapSkins at each wrap. At zero speed PrizeTrigger
 * is switched on, CheckOnTrigger writes the tile index into PrizeContainerIs and calls Reward,
 * which turns the code into a PlayerPrefs unlock or an XP or money credit.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
[System.Serializable]
public class MainMenuScript : MonoBehaviour
{
    public SpriteRenderer Knife;
    public Sprite[] Skins;
    public GameObject InfoGround;
    public GameObject InfoBack;
    public GameObject InfoText;
    public GameObject VersusStuff2;
    public GameObject VersusStuff15;
    public GameObject VersusStuff1;
    public GameObject VersusStuff05;
    public Image Opponents1Skin;
    public Image Opponents2Skin;
    public Image MySkin1;
    public Image MySkin2;
    public Image Opponents1Rank;
    public Image Opponents2Rank;
    public Image My1Rank;
    public Image My2Rank;
    public SpriteRenderer MyKnifeSprite;
    public SpriteRenderer OpponentsKnifeSprite;
    public Text timeLeftToStart;
    /// <summary>
    /// Countdown seconds shown by MatchAcepted; it is decremented in place and not reset in this
    /// class, so a later run finds it at 0 and skips the countdown.
    /// </summary>
    public int Eight = 8;
    public GameObject CustomMMlock;
    public GameObject LockMMTextNotify;
    public Image EagleArena;
    public AudioClip MatchFoundAudio;
    /// <summary>
    /// Current strip speed in UI units per second; StartDailySpin sets it to 700..949, Update
    /// lowers it and RollaScroll reads it.
    /// </summary>
    public float RandomRewardFloat;
    /// <summary>
    /// Tile images paired by index with containers; both need at least twelve entries for the spin
    /// loops.
    /// </summary>
    public Image[] TwelweImageArray;
    public GameObject PrizeTrigger;
    /// <summary>
    /// Loop counter kept as a field and reused by StartDailySpin and SwapSkins.
    /// </summary>
    public int i = 0;
    public bool RollStarted;
    public AudioClip StartSpinSound;
    public AudioClip ClaimSound;
    /// <summary>
    /// Category roll per tile: 0 is a skin, 1 is XP, 2 or 3 is money, so money comes up about half
    /// the time.
    /// </summary>
    public int SkinOrMoney;
    public GameObject SpinStuff;
    public int WhatToWin;
    /// <summary>
    /// Prize code per tile: 2..93 skin, 94..96 XP, 97..100 money; Reward reads the entry chosen by
    /// PrizeContainerIs.
    /// </summary>
    public int[] containers;
    /// <summary>
    /// Tile index written by CheckOnTrigger just before it calls Reward.
    /// </summary>
    public int PrizeContainerIs;
    /// <summary>
    /// Code of the last claimed prize; 150 means nothing has been claimed since Start.
    /// </summary>
    public int PrizeIs;
    /// <summary>
    /// Chooses which half of the tiles SwapSkins re-rolls next; it flips between 0 and 1.
    /// </summary>
    public int trigger;
    public Sprite Xp15Image;
    public Sprite Xp30Image;
    public Sprite Xp50Image;
    public Sprite Money100;
    public Sprite Money250;
    public Sprite Money500;
    public Sprite Money1000;
    public Image ClaimButton;
    public GameObject TextThatNeedsToBeEnabled;
    public GameObject TextThatNeedsToBeDisabled;
    /// <summary>
    /// Scratch sum for XPB or TotalMoney before it is written back.
    /// </summary>
    public int MoneyBuffer;
    public GameObject PreSpinStuff;
    public GameObject coloredWheel;
    public Image coloredWheelImage;
    public Image borderWheelImage;
    /// <summary>
    /// Set by NotReady and cleared by Ready; ShowPreSpin does nothing while it is true.
    /// </summary>
    public bool DontSpin;
    public GameObject HHstuff;
    public GameObject HookFakeButtonObj;
    public GameObject HookLogo;
    public virtual void Start()
    {
        // 150 lies outside every prize code, so HideSpinStuffTemporary can tell that no claim has
        // happened yet.
        PrizeIs = 150;
        InfoBack.SetActive(false);
        InfoGround.SetActive(false);
        InfoText.SetActive(false);
        // HideClaimb saved HH as 1, so the claim panel stays hidden.
        if (PlayerPrefs.GetInt("HH") == 1)
            HHstuff.SetActive(false);
        
        // SkinN picks the knife sprite by range; PlayerPrefs gives 0 for a missing key, so a new
        // player gets Skins[0]. Values 0..102 index Skins directly, which then needs at least 103
        // sprites.
        if (PlayerPrefs.GetInt("SkinN") >= 0 && PlayerPrefs.GetInt("SkinN") < 103)
            Knife.sprite = Skins[PlayerPrefs.GetInt("SkinN")];
        // A negative value is repaired to 0 in storage as well as on screen.
        if (PlayerPrefs.GetInt("SkinN") < 0)
        {
            PlayerPrefs.SetInt("SkinN", 0);
            Knife.sprite = Skins[PlayerPrefs.GetInt("SkinN")];
        }
        // Values 103..111 load FL resources numbered from 2, e.g. SkinN 105 loads FL4.
        if (PlayerPrefs.GetInt("SkinN") > 102 && PlayerPrefs.GetInt("SkinN") < 112)
            Knife.sprite = Resources.Load("FL" + (PlayerPrefs.GetInt("SkinN") - 101), typeof(Sprite)) as Sprite;
        // Values 112..120 load HNY resources numbered from 2, e.g. SkinN 115 loads HNY5.
        if (PlayerPrefs.GetInt("SkinN") > 111 && PlayerPrefs.GetInt("SkinN") < 121)
            Knife.sprite = Resources.Load("HNY" + (PlayerPrefs.GetInt("SkinN") - 110), typeof(Sprite)) as Sprite;
        // Above 999 the number itself is the resource name, e.g. 1005 loads 1005; values 121..999
        // leave the sprite unchanged.
        if (PlayerPrefs.GetInt("SkinN") > 999)
            Knife.sprite = Resources.Load("" + PlayerPrefs.GetInt("SkinN"), typeof(Sprite)) as Sprite;
    }
    public virtual void Update()
    {
        // The else pairs with the inner if, so it runs only while RollStarted. Speed drops 65 per
        // second, e.g. 845 reaches zero after 13 seconds; it is then clamped and PrizeTrigger is
        // switched on every frame until the roll stops.
        if (RollStarted == true)
            if (RandomRewardFloat > 0)
                RandomRewardFloat -= 65 * Time.deltaTime;
            else
            {
                RandomRewardFloat = 0;
                PrizeTrigger.SetActive(true);
            }
    }
    public virtual void CancelMM()
    {
        Application.LoadLevel("MainMenu");
    }
    public virtual void PlayButton()
    {
        Application.LoadLevel("GameLevel");
    }
    public virtual void ShopButton()
    {
        Application.LoadLevel("Shop");
    }
    public virtual void Leaderboard()
    {
        // Both calls find a scene object by name and pass a message; GameObject.Find returns null
        // when no such object exists, and the call then throws.
        GameObject.Find("GoogleGameServices").SendMessage("ShowBoard");
    }
    public virtual void Achievements()
    {
        GameObject.Find("GoogleGameServices").SendMessage("ShowAchi");
    }
    public virtual void ExitButton()
    {
        Application.Quit();
    }
    public virtual void Info()
    {
        // Info and HideInfo toggle the same three objects that Start hides.
        InfoBack.SetActive(true);
        InfoGround.SetActive(true);
        InfoText.SetActive(true);
    }
    public virtual void HideInfo()
    {
        InfoBack.SetActive(false);
        InfoGround.SetActive(false);
        InfoText.SetActive(false);
    }
    public virtual void ShowVersus()
    {
        VersusStuff05.SetActive(true);
        // A best score of 12 or more unlocks custom matchmaking and brightens the arena image.
        if (PlayerPrefs.GetInt("BestScore") > 11)
        {
            CustomMMlock.SetActive(false);
            LockMMTextNotify.SetActive(false);
            // Image.color hands back a copy, so each channel is set on a local and assigned back;
            // only r, g and b become 1 and alpha keeps its value.
            Color arenaColor = EagleArena.color;
            arenaColor.b = 1;
            EagleArena.color = arenaColor;
            arenaColor = EagleArena.color;
            arenaColor.r = 1;
            EagleArena.color = arenaColor;
            arenaColor = EagleArena.color;
            arenaColor.g = 1;
            EagleArena.color = arenaColor;
        }
    }
    public virtual void MatchMaking()
    {
        // Swaps VersusStuff05 for VersusStuff1.
        VersusStuff1.SetActive(true);
        VersusStuff05.SetActive(false);
    }
    /// <summary>
    /// Coroutine: after one second swaps VersusStuff15 for VersusStuff2, waits another second, then
    /// counts down once per second.
    /// </summary>
    public virtual IEnumerator MatchAcepted()
    {
        yield return new WaitForSeconds(1);
        VersusStuff15.SetActive(false);
        VersusStuff2.SetActive(true);
        yield return new WaitForSeconds(1);
        while (Eight > 0)
        {
            Eight--;
            // Prefixing 0 gives two digits for 7 down to 0, e.g. 07 after the first tick.
            timeLeftToStart.text = "0" + Eight;
            yield return new WaitForSeconds(1);
        }
    }
    public virtual void MatchFound()
    {
        // Plays the sound first, then swaps VersusStuff1 for VersusStuff15.
        GetComponent<AudioSource>().PlayOneShot(MatchFoundAudio);
        VersusStuff1.SetActive(false);
        VersusStuff15.SetActive(true);
    }
    public virtual void Lobby()
    {
        // Shows VersusStuff2 at once and hides the two panels before it.
        VersusStuff2.SetActive(true);
        VersusStuff1.SetActive(false);
        VersusStuff15.SetActive(false);
    }
    public virtual void CancelLobby()
    {
        // Turns off all four versus panels, whichever stage is showing.
        VersusStuff2.SetActive(false);
        VersusStuff1.SetActive(false);
        VersusStuff15.SetActive(false);
        VersusStuff05.SetActive(false);
    }
    public virtual void OpponentsSkin1(int skin)
    {
        // skin indexes Skins directly; a value outside the array throws.
        Opponents1Skin.sprite = Skins[skin];
        OpponentsKnifeSprite.sprite = Skins[skin];
        // Both skin methods show the player's own knife as Start chose it from SkinN.
        MySkin2.sprite = Knife.sprite;
        MyKnifeSprite.sprite = Knife.sprite;
    }
    public virtual void OpponentsSkin2(int skin)
    {
        // Same as OpponentsSkin1 but fills Opponents2Skin and MySkin1; both write
        // OpponentsKnifeSprite, so the later call decides it.
        Opponents2Skin.sprite = Skins[skin];
        OpponentsKnifeSprite.sprite = Skins[skin];
        MySkin1.sprite = Knife.sprite;
        MyKnifeSprite.sprite = Knife.sprite;
    }
    /// <summary>
    /// The rank hooks accept a value but change nothing; the rank images are not touched in this
    /// class.
    /// </summary>
    public virtual void OpponentsRank1(int rank)
    {

    }
    public virtual void OpponentsRank2(int rank)
    {

    }
    /// <summary>
    /// Fills all twelve tiles with the same three-way roll SwapSkins uses, then starts the roll.
    /// </summary>
    public virtual void StartDailySpin()
    {
        PreSpinStuff.SetActive(false);
        for (i = 0; i < 12; i++)
        {
            // Random.Range with ints excludes the maximum: 0..3 here, 2..93 for skins, 94..96 for
            // XP and 97..100 for money.
            SkinOrMoney = Random.Range(0, 4);
            if (SkinOrMoney == 0)
            {
                // Skin codes double as Skins indices, so Skins needs at least 94 entries.
                WhatToWin = Random.Range(2, 94);
                containers[i] = WhatToWin;
                TwelweImageArray[i].sprite = Skins[WhatToWin];
            }
            else if (SkinOrMoney == 1)
            {
                WhatToWin = Random.Range(94, 97);
                containers[i] = WhatToWin;
                // Each XP code shows one icon, 94, 95 and 96 standing for the 15, 30 and 50 that
                // Reward adds.
                switch (WhatToWin)
                {
                    case 94:
                        TwelweImageArray[i].sprite = Xp15Image;
                        break;
                    case 95:
                        TwelweImageArray[i].sprite = Xp30Image;
                        break;
                    case 96:
                        TwelweImageArray[i].sprite = Xp50Image;
                        break;
                }
            }
            else
            {
                WhatToWin = Random.Range(97, 101);
                containers[i] = WhatToWin;
                // Money codes 97..100 show the 100, 250, 500 and 1000 icons, matching Reward's
                // credits.
                switch (WhatToWin)
                {
                    case 97:
                        TwelweImageArray[i].sprite = Money100;
                        break;
                    case 98:
                        TwelweImageArray[i].sprite = Money250;
                        break;
                    case 99:
                        TwelweImageArray[i].sprite = Money500;
                        break;
                    case 100:
                        TwelweImageArray[i].sprite = Money1000;
                        break;
                }
            }
        }
        // Integer range gives 700..949; slowing at 65 per second the strip covers speed squared
        // over 130 units, e.g. 845 travels about 5,490 before it stops.
        RandomRewardFloat = Random.Range(700, 950);
        SpinStuff.SetActive(true);
        GetComponent<AudioSource>().PlayOneShot(StartSpinSound);
        // Set last, after tiles and speed, because Update begins slowing the roll as soon as this
        // is true.
        RollStarted = true;
    }
    public virtual void HideSpinStuffTemporary()
    {
        // Only a claimed prize closes the spin; PrizeIs leaves 150 once Reward runs and nothing in
        // this class sets it back, so later calls pass too.
        if (PrizeIs != 150)
        {
            // NotReady greys the wheel and sets DontSpin, so ShowPreSpin cannot reopen the spin
            // until Ready runs.
            NotReady();
            SpinStuff.SetActive(false);
            RollStarted = false;
            // PrizeTrigger goes off together with RollStarted being cleared; while RollStarted
            // stayed true Update would switch it back on.
            PrizeTrigger.SetActive(false);
            // Sends GetTimeForNextSpin to the object named SpinTimer; Find throws here too if that
            // object is absent.
            GameObject.Find("SpinTimer").SendMessage("GetTimeForNextSpin");
            GetComponent<AudioSource>().PlayOneShot(StartSpinSound);
        }
    }
    /// <summary>
    /// Called by RollaScroll each time the strip wraps; each call re-rolls six tiles, 6..11 then
    /// 0..5 on the next, alternating through trigger, with the same odds as StartDailySpin.
    /// </summary>
    public virtual void SwapSkins()
    {
        switch (trigger)
        {
            case 0:
                for (i = 6; i < 12; i++)
                {
                    SkinOrMoney = Random.Range(0, 4);
                    if (SkinOrMoney == 0)
                    {
                        WhatToWin = Random.Range(2, 94);
                        containers[i] = WhatToWin;
                        TwelweImageArray[i].sprite = Skins[WhatToWin];
                    }
                    else if (SkinOrMoney == 1)
                    {
                        WhatToWin = Random.Range(94, 97);
                        containers[i] = WhatToWin;
                        switch (WhatToWin)
                        {
                            case 94:
                                TwelweImageArray[i].sprite = Xp15Image;
                                break;
                            case 95:
                                TwelweImageArray[i].sprite = Xp30Image;
                                break;
                            case 96:
                                TwelweImageArray[i].sprite = Xp50Image;
                                break;
                        }
                    }
                    else
                    {
                        WhatToWin = Random.Range(97, 101);
                        containers[i] = WhatToWin;
                        switch (WhatToWin)
                        {
                            case 97:
                                TwelweImageArray[i].sprite = Money100;
                                break;
                            case 98:
                                TwelweImageArray[i].sprite = Money250;
                                break;
                            case 99:
                                TwelweImageArray[i].sprite = Money500;
                                break;
                            case 100:
                                TwelweImageArray[i].sprite = Money1000;
                                break;
                        }
                    }
                }
                // The next wrap re-rolls the first half.
                trigger = 1;
                break;
            case 1:
                for (i = 0; i < 6; i++)
                {
                    SkinOrMoney = Random.Range(0, 4);
                    if (SkinOrMoney == 0)
                    {
                        WhatToWin = Random.Range(2, 94);
                        containers[i] = WhatToWin;
                        TwelweImageArray[i].sprite = Skins[WhatToWin];
                    }
                    else if (SkinOrMoney == 1)
                    {
                        WhatToWin = Random.Range(94, 97);
                        containers[i] = WhatToWin;
                        switch (WhatToWin)
                        {
                            case 94:
                                TwelweImageArray[i].sprite = Xp15Image;
                                break;
                            case 95:
                                TwelweImageArray[i].sprite = Xp30Image;
                                break;
                            case 96:
                                TwelweImageArray[i].sprite = Xp50Image;
                                break;
                        }
                    }
                    else
                    {
                        WhatToWin = Random.Range(97, 101);
                        containers[i] = WhatToWin;
                        switch (WhatToWin)
                        {
                            case 97:
                                TwelweImageArray[i].sprite = Money100;
                                break;
                            case 98:
                                TwelweImageArray[i].sprite = Money250;
                                break;
                            case 99:
                                TwelweImageArray[i].sprite = Money500;
                                break;
                            case 100:
                                TwelweImageArray[i].sprite = Money1000;
                                break;
                        }
                    }
                }
                // The next wrap re-rolls the second half again.
                trigger = 0;
                break;
        }
    }
    /// <summary>
    /// Turns the chosen tile's code into one PlayerPrefs change; the ranges do not overlap and
    /// cover 1..100, so exactly one branch applies.
    /// </summary>
    public virtual void Reward()
    {
        // PrizeContainerIs must be a valid containers index or this line throws.
        PrizeIs = containers[PrizeContainerIs];
        if (PrizeIs > 0 && PrizeIs < 11)
            PlayerPrefs.SetInt("KU" + PrizeIs, 1);
        // Skin codes become key names by offset, e.g. 15 writes BSC61 and 23 writes BSC52.
        if (PrizeIs > 10 && PrizeIs < 20)
            PlayerPrefs.SetInt("BSC" + (PrizeIs - 9) + "1", 1);
        if (PrizeIs > 19 && PrizeIs < 29)
            PlayerPrefs.SetInt("BSC" + (PrizeIs - 18) + "2", 1);
        if (PrizeIs > 28 && PrizeIs < 38)
            PlayerPrefs.SetInt("BSC" + (PrizeIs - 27) + "3", 1);
        if (PrizeIs > 37 && PrizeIs < 47)
            PlayerPrefs.SetInt("BSC" + (PrizeIs - 36) + "4", 1);
        // e.g. 50 writes BUY51 and 60 writes BUY62.
        if (PrizeIs > 46 && PrizeIs < 56)
            PlayerPrefs.SetInt("BUY" + (PrizeIs - 45) + "1", 1);
        if (PrizeIs > 55 && PrizeIs < 65)
            PlayerPrefs.SetInt("BUY" + (PrizeIs - 54) + "2", 1);
        // This range uses the suffix 15, e.g. 70 writes BSC715.
        if (PrizeIs > 64 && PrizeIs < 74)
            PlayerPrefs.SetInt("BSC" + (PrizeIs - 63) + "15", 1);
        // Codes 74 and 75 give BUY01 and BUY11, the standard knives' golden skins.
        if (PrizeIs > 73 && PrizeIs < 76)
            PlayerPrefs.SetInt("BUY" + (PrizeIs - 74) + "1", 1);
        // e.g. 80 writes KXP63 and 90 writes KXP75.
        if (PrizeIs > 75 && PrizeIs < 85)
            PlayerPrefs.SetInt("KXP" + (PrizeIs - 74) + "3", 1);
        if (PrizeIs > 84 && PrizeIs < 94)
            PlayerPrefs.SetInt("KXP" + (PrizeIs - 83) + "5", 1);
        // XP prizes add to the stored XPB total, which reads as 0 if never set.
        if (PrizeIs > 93 && PrizeIs < 97)
            switch (PrizeIs)
            {
                case 94:
                    MoneyBuffer = PlayerPrefs.GetInt("XPB") + 15;
                    PlayerPrefs.SetInt("XPB", MoneyBuffer);
                    break;
                case 95:
                    MoneyBuffer = PlayerPrefs.GetInt("XPB") + 30;
                    PlayerPrefs.SetInt("XPB", MoneyBuffer);
                    break;
                case 96:
                    MoneyBuffer = PlayerPrefs.GetInt("XPB") + 50;
                    PlayerPrefs.SetInt("XPB", MoneyBuffer);
                    break;
            }
        // Money prizes add to TotalMoney the same way, e.g. code 98 adds 250.
        if (PrizeIs > 96 && PrizeIs < 101)
            switch (PrizeIs)
            {
                case 97:
                    MoneyBuffer = PlayerPrefs.GetInt("TotalMoney") + 100;
                    PlayerPrefs.SetInt("TotalMoney", MoneyBuffer);
                    break;
                case 98:
                    MoneyBuffer = PlayerPrefs.GetInt("TotalMoney") + 250;
                    PlayerPrefs.SetInt("TotalMoney", MoneyBuffer);
                    break;
                case 99:
                    MoneyBuffer = PlayerPrefs.GetInt("TotalMoney") + 500;
                    PlayerPrefs.SetInt("TotalMoney", MoneyBuffer);
                    break;
                case 100:
                    MoneyBuffer = PlayerPrefs.GetInt("TotalMoney") + 1000;
                    PlayerPrefs.SetInt("TotalMoney", MoneyBuffer);
                    break;
            }
        // Whatever the code, the claim button becomes opaque white, the two text objects swap and
        // the claim sound plays.
        ClaimButton.color = new Color32(255, 255, 255, 255);
        TextThatNeedsToBeDisabled.SetActive(false);
        TextThatNeedsToBeEnabled.SetActive(true);
        GetComponent<AudioSource>().PlayOneShot(ClaimSound);
    }
    public virtual void ShowPreSpin()
    {
        // A spin is offered only while the wheel is marked ready.
        if (!DontSpin)
            PreSpinStuff.SetActive(true);
    }
    public virtual void NotReady()
    {
        // Stops the wheel animation and greys both wheel images to 100 of 255; Ready undoes each
        // step.
        coloredWheel.GetComponent<Animation>().Stop();
        coloredWheelImage.color = new Color32(100, 100, 100, 255);
        borderWheelImage.color = new Color32(100, 100, 100, 255);
        DontSpin = true;
    }
    public virtual void Ready()
    {
        coloredWheel.GetComponent<Animation>().Play();
        coloredWheelImage.color = new Color32(255, 255, 255, 255);
        borderWheelImage.color = new Color32(255, 255, 255, 255);
        DontSpin = false;
    }
    public virtual void BombDefuser()
    {
        // Both store buttons hand an external link to the platform to open.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.firstgame");
    }
    public virtual void Castle()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.secondgame");
    }
    public virtual void HideClaimb()
    {
        HHstuff.SetActive(false);
        // The stored flag is what lets Start keep the panel hidden on later loads.
        PlayerPrefs.SetInt("HH", 1);
    }
}
