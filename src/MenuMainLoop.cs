/*
 * Runs the main menu. Awake copies the version flags from the loader object and captures the
 * theme's volume; Start reads saved counters, hooks the sensitivity slider and starts the store
 * listener. Rounds are handed to MainLoop through StartRound, which calls back into MenuToGame,
 * and MenuRestart takes the menu back. The shop sells upgrades for sungas and sunga packs, and
 * offers a free upgrade after a rewarded video. Progress lives in PlayerPrefs under SungaAmount,
 * ShopSQBought<n>, NotSeenVideoCount, ControlsSlider, AllUnlockedVersion and HaveBoughtSungas.
 * MenuScreen tells purchase results whether the menu or a running round is showing.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuMainLoop : MonoBehaviour
{
    /// <summary>
    /// These defaults hold only when no loader object is found; otherwise Awake overwrites them.
    /// </summary>
    public bool FreeVersion = false;
    public bool AllUnlockedVersion = false;

    [Header("TV Versions")]
    public bool AmazonTVVersion = false;
    public bool AndroidTVVersion = false;
    public bool IOSTVVersion = false;
    public bool TVVersion = false;

    [Header("Desktop Versions")]
    public bool MacVersion = false;
    public bool FBVersion = false;
    public bool Win10Version = false;
    public bool Win10MobileVersion = false;
    public bool Win10TabletVersion = false;
    public bool Win10PCVersion = false;

    [Header("Android Versions")]
    public bool AndroidVersion = false;
    public bool AmazonVersion = false;
    public bool AmazonUnderVersion = false;

    [Header("IOS Versions")]
    public bool UniversalVersion = false;
    public bool IphoneVersion = false;
    public bool IpadVersion = false;
    public bool IosVersion = false;

    [Header("Game Versions")]
    public bool ZombieGame = false;
    public bool ZombieFortress = false;
    public bool ZombieDinoGame = false;
    public bool ZombieIceAgeGame = false;
    public bool ZombieSafariGame = false;
    public bool ZombieTrophyGame = false;
    public bool AssassinGame = false;
    public bool IceAgeGame = false;
    public bool Safari2Game = false;
    public bool Dino2Game = false;
    public bool TrophyHuntGame = false;
    public bool DinoSafariGame = false;
    public bool Safari4x4Game = false;

    [Header("Outside Scripts")]
    public MainLoop MainLoop;
    public TVControls TVControls;
    public MainMenuController MainMenuController;
    public OurStoreKitEventListener OurStoreKitEventListener;
    public ChartboostManager ChartboostManager;
    public W10Ads W10Ads;
    public LifeStreetAds LifeStreetAds;
    public GameADCAdManager GameADCAdManager;
    public OurAds OurAds;

    public AudioSource MusicTheme;
    public bool MusicOn = true;

    public GameObject GUIMenuViewObj;

    /// <summary>
    /// The shop arrays are indexed by item number: ShopBuyChoiceObj[n] pairs with ShopItemPrices[n]
    /// and the ShopSQBought&lt;n&gt; pref. ShopInit and the free-upgrade offer skip null slots.
    /// </summary>
    [Header("Upgrades")]
    public GameObject[] ShopBuyChoiceObj;
    //price in sungas of each upgrade item
    public int[] ShopItemPrices;
    public GameObject ShopBuyConfirmObj;
    public Text ShopSungaAmountLabel;
    public GameObject UpgradesOfferObj;
    public GameObject UpgradesOfferButton;
    public GameObject ShopRestoreIAPButtonObj;

    [Header("More Games Store Pages")]
    public string AppleMoreGamesURL;
    public string GoogleMoreGamesURL;
    public string AmazonMoreGamesURL;
    public string W10MoreGamesURL;

    public Slider SensitivitySliderUI;
    /// <summary>
    /// Mirrors the ControlsSlider pref.
    /// </summary>
    public float SensitivityNo;
    public bool LowestSettings;
    public bool MenuScreen;
    /// <summary>
    /// Rounds played since the last rewarded video, kept in the NotSeenVideoCount pref.
    /// </summary>
    public int NotSeenVideoCount;

    /// <summary>
    /// Copied from the loader and read only by PlayUpgradeAd.
    /// </summary>
    private bool FBWebGLVersion = false;
    private LoadMainLoop LoadMainLoop;
    private GameObject TmpObj;
    private int SungaAmount;
    /// <summary>
    /// -1 means no item is waiting for confirmation.
    /// </summary>
    private int ShopItemChosen = -1;
    /// <summary>
    /// The theme's volume as it was in Awake, restored each time the music restarts.
    /// </summary>
    private float MenuMusicVolume;
    /// <summary>
    /// Whether the banner exists yet, so ShowAds creates it only once.
    /// </summary>
    private bool BannerCreated = false;

    //the menu scripts read these flags in their own Awake
    public void Awake()
    {
        MenuScreen = true;

        //What Version Settings are we in out of load main loop
        TmpObj = GameObject.FindWithTag("LoadingMainLoop");
        // Without a loader object every flag keeps its inspector value.
        if (TmpObj != null)
        {
            LoadMainLoop = TmpObj.GetComponent<LoadMainLoop>();

            FreeVersion = LoadMainLoop.FreeVersion;
            AllUnlockedVersion = LoadMainLoop.AllUnlockedVersion;

            AmazonTVVersion = LoadMainLoop.AmazonTVVersion;
            AndroidTVVersion = LoadMainLoop.AndroidTVVersion;
            IOSTVVersion = LoadMainLoop.IOSTVVersion;
            TVVersion = LoadMainLoop.TVVersion;

            MacVersion = LoadMainLoop.MacVersion;
            FBVersion = LoadMainLoop.FBVersion;
            FBWebGLVersion = LoadMainLoop.FBWebGLVersion;

            Win10Version = LoadMainLoop.Win10Version;
            Win10MobileVersion = LoadMainLoop.Win10MobileVersion;
            Win10TabletVersion = LoadMainLoop.Win10TabletVersion;
            Win10PCVersion = LoadMainLoop.Win10PCVersion;

            AndroidVersion = LoadMainLoop.AndroidVersion;
            AmazonVersion = LoadMainLoop.AmazonVersion;
            AmazonUnderVersion = LoadMainLoop.AmazonUnderVersion;

            UniversalVersion = LoadMainLoop.UniversalVersion;
            IphoneVersion = LoadMainLoop.IphoneVersion;
            IpadVersion = LoadMainLoop.IpadVersion;

            ZombieGame = LoadMainLoop.ZombieGame;
            ZombieFortress = LoadMainLoop.ZombieFortress;
            ZombieDinoGame = LoadMainLoop.ZombieDinoGame;
            ZombieIceAgeGame = LoadMainLoop.ZombieIceAgeGame;
            ZombieSafariGame = LoadMainLoop.ZombieSafariGame;
            ZombieTrophyGame = LoadMainLoop.ZombieTrophyGame;

            AssassinGame = LoadMainLoop.AssassinGame;
            IceAgeGame = LoadMainLoop.IceAgeGame;
            Safari2Game = LoadMainLoop.Safari2Game;
            Dino2Game = LoadMainLoop.Dino2Game;
            TrophyHuntGame = LoadMainLoop.TrophyHuntGame;
            DinoSafariGame = LoadMainLoop.DinoSafariGame;
            Safari4x4Game = LoadMainLoop.Safari4x4Game;
        }

        // Any of the three iOS device builds counts as iOS.
        if (IpadVersion || IphoneVersion || UniversalVersion)
        {
            // IosVersion is only ever set true here, never cleared, so a true inspector value
            // stays.
            IosVersion = true;
        }

        //the game scene is loaded before the menu scene
        TmpObj = GameObject.Find("MainLoop");
        if (TmpObj != null)
        {
            MainLoop = TmpObj.GetComponent<MainLoop>();
        }

        // MusicTheme must already be assigned. The volume is captured before anything changes it.
        MenuMusicVolume = MusicTheme.volume;
    }

    public void Start()
    {
        // Reads 0 on a first launch, when the key does not exist.
        NotSeenVideoCount = PlayerPrefs.GetInt("NotSeenVideoCount");

        // The listener is added in Start, so slider changes before Start are not saved.
        SensitivitySliderUI.onValueChanged.AddListener(SensitivityChanged);

        //in app purchases
        OurStoreKitEventListener.BeginStart();

        if (MusicOn)
        {
            MusicTheme.volume = MenuMusicVolume;
            MusicTheme.Play();
        }
    }

    //menu options sensitivity slider
    private void SensitivityChanged(float value)
    {
        SensitivityNo = value;
        // Each slider move is saved straight away.
        PlayerPrefs.SetFloat("ControlsSlider", SensitivityNo);
        PlayerPrefs.Save();
    }

    //menu options music and lowest settings toggles
    public void MusicChanged(bool value)
    {
        MusicOn = value;
        // The music plays only while the menu shows. Switching it on during a round just records
        // the choice until MenuRestart.
        if (MusicOn && MenuScreen)
        {
            MusicTheme.volume = MenuMusicVolume;
            MusicTheme.Play();
        }
        else
        {
            MusicTheme.Stop();
        }
    }

    public void LowestChanged(bool value)
    {
        LowestSettings = value;
    }

    //menu to game
    public void PlayClicked()
    {
        StartRound(false);
    }

    public void TutorialPlayClicked()
    {
        StartRound(true);
    }

    private void StartRound(bool Tutorial)
    {
        // The menu is hidden first; the round's setup then runs on MainLoop.
        GUIMenuViewObj.SetActive(false);

        // Tutorial must be set before FindParts and VarInit, which set the round up.
        MainLoop.Tutorial = Tutorial;
        MainLoop.FindParts();
        MainLoop.VarInit();
    }

    //called from MainLoop.VarInit
    public void MenuToGame()
    {
        MenuScreen = false;
        // Stopping the theme here matches MenuRestart, which starts it again through
        // ResumeMenuAudio.
        MusicTheme.Stop();
    }

    //called from MainLoop.GameToMenu
    public void MenuRestart()
    {
        MenuScreen = true;
        GUIMenuViewObj.SetActive(true);

        Cursor.visible = true;
        // The cursor is freed for menu clicks; HelpClosed locks it again on desktop editions.
        Cursor.lockState = CursorLockMode.None;

        TVControls.MenuPlayButtonActivate();

        //one more round without a video, and a new upgrade offer
        NotSeenVideoCount++;
        // Saved at once so the count survives a quit between rounds.
        PlayerPrefs.SetInt("NotSeenVideoCount", NotSeenVideoCount);
        PlayerPrefs.Save();
        UpgradesOfferButton.SetActive(true);

        ResumeMenuAudio();
    }

    //options open close
    public void OptionsClicked()
    {
        // With no saved value, the slider's current value is the default. Setting the slider fires
        // SensitivityChanged when the value differs, which saves it.
        SensitivityNo = PlayerPrefs.GetFloat("ControlsSlider", SensitivitySliderUI.value);
        SensitivitySliderUI.value = SensitivityNo;
    }

    //options over the game, from MainLoop.OptionsClicked
    public void HelpOn()
    {
        OptionsClicked();
        MainMenuController.InGameOptionsOn();

        if (TVVersion)
        {
            TVControls.OptionsAllButtonActivate();
        }

        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;
    }

    //from MainMenuController.back_options after HelpOn
    public void HelpClosed()
    {
        GUIMenuViewObj.SetActive(false);

        if (TVVersion)
        {
            TVControls.AllTVScreensOff();
        }

        // Only these desktop editions lock the cursor again; other editions leave it visible.
        if (MacVersion || Win10PCVersion || FBVersion)
        {
            Cursor.visible = false;
            Cursor.lockState = CursorLockMode.Locked;
        }

        // MainLoop is told last, after the menu view and cursor are settled.
        MainLoop.OptionsClosed();
    }

    //more games
    public void GamesListClicked()
    {
        // The first matching edition wins, tested in this order. An edition with none of these
        // flags opens nothing.
        if (IosVersion || MacVersion || IOSTVVersion)
        {
            Application.OpenURL(AppleMoreGamesURL);
        }
        else if (AmazonVersion || AmazonUnderVersion || AmazonTVVersion)
        {
            Application.OpenURL(AmazonMoreGamesURL);
        }
        else if (AndroidVersion || AndroidTVVersion)
        {
            Application.OpenURL(GoogleMoreGamesURL);
        }
        else if (Win10Version)
        {
            Application.OpenURL(W10MoreGamesURL);
        }
    }

    public void DesktopQuitClicked()
    {
        Application.Quit();
    }

    //upgrades bought with sungas
    public void ShopInit()
    {
        ShopItemChosen = -1;
        ShopBuyConfirmObj.SetActive(false);

        SungaAmount = PlayerPrefs.GetInt("SungaAmount");
        // An int formatted with "f0" prints with no decimals, so 120 shows as "120".
        ShopSungaAmountLabel.text = SungaAmount.ToString("f0");

        for (int iLoop = 0; iLoop < ShopBuyChoiceObj.Length; iLoop++)
        {
            if (ShopBuyChoiceObj[iLoop] != null)
            {
                // A bought item's buy button is hidden.
                ShopBuyChoiceObj[iLoop].SetActive(!ShopItemBought(iLoop));
            }
        }

        //everything is unlocked already in these editions
        UpgradesOfferObj.SetActive(!AllUnlockedVersion && !AmazonUnderVersion);
    }

    private bool ShopItemBought(int ItemNo)
    {
        // Unlocked editions count every item as bought. Otherwise item 3, for example, is bought
        // when the ShopSQBought3 pref is at least 1.
        return AllUnlockedVersion || AmazonUnderVersion
            || PlayerPrefs.GetInt("ShopSQBought" + ItemNo.ToString("f0")) >= 1;
    }

    public void ShopBuyItemClicked(int ItemNo)
    {
        if (ShopItemBought(ItemNo))
        {
            return;
        }

        //ask to confirm
        ShopItemChosen = ItemNo;
        // The buy button only opens this confirmation; ClickedBuyYesButton does the spending.
        ShopBuyConfirmObj.SetActive(true);

        // TV editions move focus to the yes button.
        if (TVVersion)
        {
            TVControls.UpgradesYesButtonActivate();
        }
    }

    public void ClickedBuyYesButton()
    {
        if (ShopItemChosen >= 0)
        {
            // The balance is reread from prefs rather than taken from the cached field.
            SungaAmount = PlayerPrefs.GetInt("SungaAmount");

            //too few sungas buy nothing
            if (SungaAmount >= ShopItemPrices[ShopItemChosen])
            {
                // Example: a balance of 100 and a price of 60 leave 40 and mark the item bought. A
                // balance equal to the price buys it and leaves 0.
                SungaAmount -= ShopItemPrices[ShopItemChosen];
                PlayerPrefs.SetInt("SungaAmount", SungaAmount);
                PlayerPrefs.SetInt("ShopSQBought" + ShopItemChosen.ToString("f0"), 1);
                PlayerPrefs.Save();
            }
        }

        // ShopInit runs whether or not the buy went through, so the confirmation closes and the
        // choice clears.
        ShopInit();
    }

    public void ClickedBuyNoButton()
    {
        ShopItemChosen = -1;
        ShopBuyConfirmObj.SetActive(false);
    }

    //back to the upgrades from the sunga shop, or out of the upgrades
    public void ClickedBackButton()
    {
        ShopInit();
    }

    public void ClickedSungaShopButton()
    {
        // Any pending upgrade confirmation is dropped on the way into the pack shop.
        ClickedBuyNoButton();

        //only the Apple stores restore purchases
        ShopRestoreIAPButtonObj.SetActive(IosVersion || MacVersion || IOSTVVersion);
    }

    //sunga packs for real money
    public void ShopHandFullItemClicked()
    {
        // The seven pack buttons pass numbers 0 to 6, in button order, to PurchaseItem.
        BuyPack(0);
    }

    public void ShopSatchelItemClicked()
    {
        BuyPack(1);
    }

    public void ShopBackPackItemClicked()
    {
        BuyPack(2);
    }

    public void ShopChestItemClicked()
    {
        BuyPack(3);
    }

    public void ShopCartItemClicked()
    {
        BuyPack(4);
    }

    public void ShopWagonItemClicked()
    {
        BuyPack(5);
    }

    public void ShopShedItemClicked()
    {
        BuyPack(6);
    }

    private void BuyPack(int PackNo)
    {
        // The flag is set before the request. FailedToBuy clears it, but the success path here
        // does not.
        OurStoreKitEventListener.PurchaseInProgress = true;
        OurStoreKitEventListener.PurchaseItem(PackNo);
    }

    public void BuyGoldenTicket()
    {
        OurStoreKitEventListener.PurchaseInProgress = true;
        OurStoreKitEventListener.PurchaseGoldenTicket();
    }

    public void RestoreGoldenIAP()
    {
        OurStoreKitEventListener.RestorePurchases();
    }

    //from the store after a purchase went through
    public void purchaseSuccessfulEvent(string id)
    {
        // A golden purchase is any id containing "golden" in any letter case, or exactly
        // GoldenBoneIDIAP.
        if (id.ToLower().Contains("golden") || id == OurStoreKitEventListener.GoldenBoneIDIAP)
        {
            //read back by MainLoop.VarInit
            AllUnlockedVersion = true;
            PlayerPrefs.SetInt("AllUnlockedVersion", 1);
            PlayerPrefs.Save();
        }
        else
        {
            //the pack's sungas are in its id, e.g. "backpack.45.sungas"
            string[] IdParts = id.Split('.');
            int PackSungas;
            for (int iLoop = 0; iLoop < IdParts.Length; iLoop++)
            {
                // The first part that parses as a whole number is the pack size. Example:
                // "backpack.45.sungas" adds 45 sungas. An id with no numeric part changes nothing.
                if (int.TryParse(IdParts[iLoop], out PackSungas))
                {
                    SungaAmount = PlayerPrefs.GetInt("SungaAmount") + PackSungas;
                    PlayerPrefs.SetInt("SungaAmount", SungaAmount);
                    //MainLoop.PrefsUpdate removes the ads after more than two packs
                    PlayerPrefs.SetInt("HaveBoughtSungas", PlayerPrefs.GetInt("HaveBoughtSungas") + 1);
                    PlayerPrefs.Save();
                    break;
                }
            }
        }

        // In the menu the shop is refreshed; during a round MainLoop is told instead.
        if (MenuScreen)
        {
            ShopInit();
        }
        else
        {
            //the golden ticket is bought in game: the paused game goes on
            MainLoop.GoldenTicketFailed();
        }
    }

    public void FailedToBuy()
    {
        // Clears the flag that BuyPack and BuyGoldenTicket set.
        OurStoreKitEventListener.PurchaseInProgress = false;

        if (!MenuScreen)
        {
            MainLoop.GoldenTicketFailed();
        }
    }

    //rewarded video for the upgrade offer
    public void PlayUpgradeAd()
    {
        // The WebGL build with FBVersion uses its own video and stops here.
        if (FBVersion && FBWebGLVersion)
        {
            LifeStreetAds.LifeStreetUpgradedVideo();
            return;
        }

        if (Win10Version)
        {
            // Either provider being ready is enough to show an ad.
            if (W10Ads.isVungleReadyAd || W10Ads.isMicroSoftReadyAd)
            {
                W10Ads.AdShow();
            }
            else
            {
                //one may be ready next time
                W10Ads.RequestAd();
            }
        }
        else
        {
            // Every other edition uses the ChartboostManager video.
            ChartboostManager.ShowUpgradesVideo();
        }
    }

    public void UpgradeVideoSucuess()
    {
        //the offer: the next upgrade on the list for free, unlocked at the next round
        for (int iLoop = 0; iLoop < ShopBuyChoiceObj.Length; iLoop++)
        {
            // Takes the first non-null slot not yet bought, in array order. In unlocked editions
            // every item counts as bought, so nothing is written.
            if (ShopBuyChoiceObj[iLoop] != null && !ShopItemBought(iLoop))
            {
                PlayerPrefs.SetInt("ShopSQBought" + iLoop.ToString("f0"), 1);
                break;
            }
        }
        ShopInit();

        NotSeenVideoCount = 0;
        PlayerPrefs.SetInt("NotSeenVideoCount", 0);
        // This Save also writes the ShopSQBought pref set in the loop.
        PlayerPrefs.Save();

        // The offer button stays hidden until MenuRestart or UpgradesRewardReset shows it again.
        UpgradesOfferButton.SetActive(false);

        ResumeMenuAudio();
    }

    public void UpgradeVideoFailed()
    {
        ResumeMenuAudio();
    }

    //after a death video, the upgrade offer can be taken again
    public void UpgradesRewardReset()
    {
        NotSeenVideoCount = 0;
        PlayerPrefs.SetInt("NotSeenVideoCount", 0);
        PlayerPrefs.Save();

        UpgradesOfferButton.SetActive(true);
    }

    public void PauseVideoListener()
    {
        // Pauses all audio during a video; ResumeMenuAudio lifts the pause.
        AudioListener.pause = true;
    }

    private void ResumeMenuAudio()
    {
        AudioListener.pause = false;

        // The theme restarts only if music is switched on, and at the volume captured in Awake.
        if (MusicOn)
        {
            MusicTheme.volume = MenuMusicVolume;
            MusicTheme.Play();
        }
    }

    //banner while the map is open
    public void ShowAds()
    {
        // Banners exist only for Win10Version: the first call creates the banner, and later calls
        // show it again.
        if (Win10Version)
        {
            if (BannerCreated)
            {
                W10Ads.ShowBannerAd();
            }
            else
            {
                W10Ads.CreateBannerTopAd();
                BannerCreated = true;
            }
        }
    }

    public void HideAds()
    {
        if (Win10Version)
        {
            // Hides the banner that ShowAds created or showed.
            W10Ads.HideBannerAd();
        }
    }
}
