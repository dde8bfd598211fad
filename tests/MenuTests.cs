/*
 * Checks the main menu after a full boot. It covers panel switching with canvas groups and tweens,
 * title tints, new-game loading, language labels, the control-scheme choice, list arrows, the
 * cycling TryMe slot with its store links, options over a round, and the store links. String
 * fields read back as their own field path, so a label holding "PlayTxtString[2]" shows that table
 * entry 2 was chosen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    /// <summary>
    /// The 300 frames let every scene load, so the menu objects exist before any call.
    /// </summary>
    void Boot(string flags)
    {
        Start(flags.Split(' '));
        Frames(300);
    }

    [Fact]
    public void MenuPanelsSwitchGroupsPanelsAndTweens()
    {
        Boot("IceAgeGame AndroidVersion");
        MainMenuController menu = Find<MainMenuController>();
        // The click sound is stopped before each later check, so isPlaying proves that the next
        // call played it again.
        AudioSource click = Find<AudioOneShot>().BoomSound;

        Type("call MainMenuController.openOptions");
        Assert.True(menu.MainOptionsPanel.activeSelf && menu.OptionsCanvasGroup.interactable && menu.OptionsCanvasGroup.blocksRaycasts);
        Assert.False(menu.MainCanvasGroup.interactable || menu.MainCanvasGroup.blocksRaycasts);
        // Commands.Show reads the menu animator's current state by path, to check which tween ran.
        Assert.Equal("buttonTweenAnims_on", Commands.Show("MainMenuController.anim.state"));
        Assert.True(click.isPlaying);

        click.Stop();
        // Opening the upgrades after the shop leaves only the upgrades panel, with its fader and
        // input, active.
        Type("call MainMenuController.openSungaShop", "call MainMenuController.openUpgrades");
        Assert.True(menu.UpgradesPanel.activeSelf && menu.UpgradesFader.activeSelf && menu.UpgradeCanvasGroup.interactable);
        Assert.False(menu.SungaShopPanel.activeSelf || menu.Fader.activeSelf || menu.ShopCanvasGroup.interactable);
        Assert.True(click.isPlaying);

        Type("call MainMenuController.openOptions_Controls");
        Assert.True(menu.ControlsPanel.activeSelf && menu.ControlsCanvasGroup.interactable);
        Assert.Equal("OptTweenAnim_on", Commands.Show("MainMenuController.anim.state"));
        // Going back from the controls gives input back to the options group and plays the tween's
        // off state. The controls panel object stays active.
        Type("call MainMenuController.back_options_panels");
        Assert.True(menu.OptionsCanvasGroup.interactable && menu.ControlsPanel.activeSelf);
        Assert.Equal("OptTweenAnim_off", Commands.Show("MainMenuController.anim.state"));

        Type("call MainMenuController.back_options");
        Assert.True(menu.MainCanvasGroup.interactable && menu.MainCanvasGroup.blocksRaycasts);
        Assert.False(menu.UpgradesPanel.activeSelf || menu.ControlsPanel.activeSelf || menu.OptionsCanvasGroup.interactable);
        Assert.Equal("buttonTweenAnims_off", Commands.Show("MainMenuController.anim.state"));
        // back_options writes quickSaveSlot as 0; the default of -1 shows whether it was written
        // at all.
        Assert.Equal(0, PlayerPrefs.GetInt("quickSaveSlot", -1));
    }

    [Theory]
    [InlineData("IceAgeGame", 0.4f)]
    [InlineData("Safari4x4Game", 0.7f)]
    public void ButtonsTakeTheTitlesTint(string title, float red)
    {
        Boot(title + " AndroidVersion");
        // Every menu button image takes the title's red channel: 0.4 for Ice Age and 0.7 for 4x4.
        Assert.All(Find<MainMenuController>().ButtonsImages, image => Assert.Equal(red, image.color.r));
    }

    [Fact]
    public void NewGameLoadsItsSceneAndAnEmptyNameOnlyLogs()
    {
        Boot("IceAgeGame AndroidVersion");
        Type("call MainMenuController.newGame", "frames 1");
        // The scene name field reads back as its own path, so that path string is what gets
        // requested.
        Assert.Contains("MainMenuController.newGameSceneName", SceneManager.Requested);

        // With an empty name, newGame requests nothing new and only logs a message.
        int requested = SceneManager.Requested.Count;
        Type("set MainMenuController.newGameSceneName \"\"", "call MainMenuController.newGame", "frames 1");
        Assert.Equal(requested, SceneManager.Requested.Count);
        Assert.Contains("Please write a scene name", Output);
    }

    [Fact]
    public void SavedLanguageLabelsTheMenuAndADropdownChangeIsSaved()
    {
        PlayerPrefs.SetInt("LanguageNo", 2);
        Boot("IceAgeGame AndroidVersion");
        LanguageChange language = Find<LanguageChange>();
        Assert.Equal("LanguageChange.PlayTxtString[2]", language.PlayLabel.text);
        Assert.Equal(2, language.myDropdown.value);

        // Setting the dropdown value alone doesn't save anything; UpdateMe applies the value to
        // the labels and stores it in LanguageNo.
        Type("set LanguageChange.myDropdown.value 3", "call LanguageChange.UpdateMe 0");
        Assert.Equal(3, PlayerPrefs.GetInt("LanguageNo"));
        Assert.Equal("LanguageChange.BackTxtString[3]", language.Back4Label.text);
        Assert.Equal("LanguageChange.UpgradeOfferTxtString[3]", language.UpgradeOfferLabel.text);

        // A language past the tables throws before it is saved.
        Type("set LanguageChange.myDropdown.value 72");
        Assert.Contains("IndexOutOfRangeException", Output);
        Assert.Equal(3, PlayerPrefs.GetInt("LanguageNo"));
    }

    [Theory]
    [InlineData("AndroidVersion", " Play Store ")]
    [InlineData("AndroidVersion AmazonVersion", " Amazon ")]
    [InlineData("IphoneVersion", " iTunes ")]
    [InlineData("Win10Version", " Windows Store ")]
    [InlineData("FBVersion", " Facebook Account")]
    public void DisclosureNamesThePlatformsStore(string flags, string store)
    {
        Boot("TrophyHuntGame " + flags);
        // The web build's text ends after the store name, and every other platform adds the second
        // disclosure sentence.
        string rest = flags == "FBVersion" ? "" : "LanguageChange.Disclosure2TxtString[0]";
        Assert.Equal("LanguageChange.DisclosureTxtString[0]" + store + rest, Find<LanguageChange>().DisclosureLabel.text);
    }

    [Theory]
    [InlineData(2, "GameControlScripts.Quest2TxtString[5]")]
    [InlineData(9, "Quest.Quest_Build_Name_Str[5]")]
    public void TheRoundTakesTheSavedLanguage(int language, string questName)
    {
        PlayerPrefs.SetInt("LanguageNo", language);
        Boot("DinoSafariGame AndroidVersion");
        // PlayClicked starts a round, whose labels are filled from the saved language index.
        Type("call MenuMainLoop.PlayClicked", "frames 30");

        GameControlScripts texts = Find<GameControlScripts>();
        Assert.Equal("GameControlScripts.EasyTxtString[" + language + "]", texts.EasyLabel.text);
        Assert.Equal("GameControlScripts.SpeechSelect14TxtString[" + language + "]", texts.SpeechSelectLabel[14].text);
        // For language 2 the quest name slot 5 is replaced from GameControlScripts' quest text.
        // For language 9 it keeps Quest's own table entry.
        Assert.Equal(questName, Find<Quest>().Quest_Build_Name_Str[5]);
    }

    [Theory]
    [InlineData("AndroidVersion", false, true, true)]
    [InlineData("AndroidVersion ForceTVVersion", false, true, false)]
    [InlineData("MacVersion", false, false, false)]
    [InlineData("AndroidVersion", true, false, true)]
    [InlineData("AndroidVersion ForceTVVersion", true, true, false)]
    public void ControlSchemeIsThePlatformsDefaultOrTheSavedOne(string flags, bool saved, bool easy, bool pad)
    {
        // The saved setup asks for expert controls with the pad. A phone honours it, while a TV
        // (ForceTVVersion) always ends on easy controls without the pad.
        if (saved)
        {
            PlayerPrefs.SetInt("ControlSystemSetup", 3);
            PlayerPrefs.SetInt("EasyControls", 0);
            PlayerPrefs.SetInt("PadControls", 1);
        }
        Boot("IceAgeGame " + flags);

        ChooseControlSystem controls = Find<ChooseControlSystem>();
        ShooterGameCamera camera = Find<ShooterGameCamera>();
        Assert.Equal((easy, pad), (controls.EasyControls, controls.PadControls));
        Assert.Equal((easy, pad), (camera.EasyControls, camera.PadControls));
        // Whatever the outcome, the chosen pair and ControlSystemSetup 3 are written back to the
        // prefs.
        Assert.Equal((easy ? 1 : 0, pad ? 1 : 0, 3), (PlayerPrefs.GetInt("EasyControls"), PlayerPrefs.GetInt("PadControls"), PlayerPrefs.GetInt("ControlSystemSetup")));
        // Only the chosen scheme's canvas group is at full alpha.
        Assert.Equal(1f, easy ? controls.EasyCanvasGroup.alpha : controls.ExpertCanvasGroup.alpha);
    }

    [Fact]
    public void TappingASchemeSelectsItAndTappingAgainFlipsPadAndJoystick()
    {
        Boot("IceAgeGame AndroidVersion");
        ChooseControlSystem controls = Find<ChooseControlSystem>();
        ShooterGameCamera camera = Find<ShooterGameCamera>();

        // Easy shows the joystick image. A first Expert tap dims easy to 0.5 and selects expert
        // without the pad, and a second Expert tap flips to the pad and saves 0 and 1.
        Type("call ChooseControlSystem.ChangeControlsEasy");
        Assert.Equal(controls.JoySprite, controls.EasyControlsImage.sprite);
        Assert.Equal((true, false), (camera.EasyControls, camera.PadControls));

        Type("call ChooseControlSystem.ChangeControlsExpert");
        Assert.Equal((0.5f, 1f), (controls.EasyCanvasGroup.alpha, controls.ExpertCanvasGroup.alpha));
        Assert.Equal((false, false), (camera.EasyControls, camera.PadControls));

        Type("call ChooseControlSystem.ChangeControlsExpert");
        Assert.Equal(controls.PadSprite, controls.ExpertControlsImage.sprite);
        Assert.Equal((0, 1), (PlayerPrefs.GetInt("EasyControls"), PlayerPrefs.GetInt("PadControls")));
        Assert.Equal((false, true), (camera.EasyControls, camera.PadControls));
    }

    [Theory]
    [InlineData("AndroidVersion", -4745f)]
    [InlineData("IpadVersion", -4318f)]
    [InlineData("IpadVersion AllUnlockedVersion", -3785f)]
    public void ArrowsShowByTheListsPositionAndEnd(string flags, float end)
    {
        Boot("IceAgeGame " + flags);
        ContentArrows arrows = Find<ContentArrows>();
        Assert.False(arrows.LeftArrowObj.activeSelf);
        Assert.True(arrows.RightArrowObj.activeSelf);

        // The end position depends on the platform and the unlocked list. Just past the end only
        // the left arrow shows, and just before it the right arrow returns.
        arrows.ItemViewRectTrans.anchoredPosition3D = new Vector3(end - 1, 0, 0);
        Frames(1);
        Assert.True(arrows.LeftArrowObj.activeSelf);
        Assert.False(arrows.RightArrowObj.activeSelf);

        arrows.ItemViewRectTrans.anchoredPosition3D = new Vector3(end + 1, 0, 0);
        Frames(1);
        Assert.True(arrows.RightArrowObj.activeSelf);
    }

    [Fact]
    public void ArrowTapsMoveTheList()
    {
        Boot("IceAgeGame AndroidVersion");
        ScrollRect list = Find<ContentArrows>().ItemViewScrollRect;
        // Two right taps from 0 reach 0.025, so each tap moves the list by 0.0125.
        Type("call ContentArrows.UpgradeItemViewMoveRight", "call ContentArrows.UpgradeItemViewMoveRight", "frames 1");
        Assert.Equal(0.025f, list.horizontalNormalizedPosition, 4);

        // From where the list was dragged to.
        list.horizontalNormalizedPosition = 0.5f;
        // The tap works from the dragged position: 0.5 minus 0.0125 gives 0.4875.
        Type("frames 1", "call ContentArrows.UpgradeItemViewMoveLeft", "frames 1");
        Assert.Equal(0.4875f, list.horizontalNormalizedPosition, 4);
    }

    [Fact]
    public void TryMeSlidesToTheNextAllowedSlotPastTheGamesOwn()
    {
        Boot("IceAgeGame AndroidVersion");
        TryMe tryMe = Find<TryMe>();
        // On an Android boot the slot starts at 6. Sliding in moves it to 7, saves 7 and shows
        // slot 7's sprite.
        Assert.Equal(6, tryMe.TryMeNo);

        Type("call TryMe.TryMeSlideIn");
        Assert.Equal(7, tryMe.TryMeNo);
        Assert.Equal(7, PlayerPrefs.GetInt("TryMeNo"));
        Assert.Equal(tryMe.TryMeReplaceSprite[7], tryMe.TryMeSprite.sprite);
    }

    [Theory]
    [InlineData("IceAgeGame AndroidVersion AmazonVersion", 6)]
    [InlineData("IceAgeGame UniversalVersion", 6)]
    [InlineData("IceAgeGame MacVersion", 7)]
    public void TryMeStartsOnTheNextSlotTheStoreAllows(string flags, int slot)
    {
        Boot(flags);
        // The store decides the first slot: Amazon and Universal start at 6, Mac at 7.
        Assert.Equal(slot, Find<TryMe>().TryMeNo);
    }

    [Fact]
    public void TryMeGoesOnFromTheSlotSavedLastBoot()
    {
        PlayerPrefs.SetInt("TryMeNo", 2);
        Boot("IceAgeGame AndroidVersion");
        // A saved slot of 2 moves on past the slots that aren't allowed and lands on 7.
        Assert.Equal(7, Find<TryMe>().TryMeNo);
    }

    [Theory]
    [InlineData("AndroidVersion", false, "market://details?id=com.ixdaro.safari")]
    [InlineData("AndroidVersion AmazonVersion", false, "amzn://apps/android?p=com.ixdaro.safarikindle")]
    [InlineData("AndroidVersion AmazonUnderVersion", false, "amzn://apps/android?p=com.am.safari2prokindle.underground")]
    [InlineData("UniversalVersion", false, "https://itunes.apple.com/app/4x4-safari-2")]
    [InlineData("MacVersion", false, "https://itunes.apple.com/us/app/safari-2-free/id969849912?mt=12")]
    [InlineData("AndroidVersion", true, "market://details?id=com.bravetia.safari2androidfreetve")]
    [InlineData("AndroidVersion AmazonVersion", true, "amzn://apps/android?p=com.am.safari2amazontv")]
    public void TryMeClickOpensTheSlotsStorePage(string flags, bool television, string url)
    {
        // The TV flag is only set during the boot, and the store link chosen from the flags and
        // the TV state is logged after "[OpenURL]".
        AndroidJavaObject.Television = television;
        Boot("IceAgeGame " + flags);
        AndroidJavaObject.Television = false;
        Type("set TryMe.TryMeNo 7", "call TryMe.TryMeClicked");
        Assert.Contains("[OpenURL] " + url, Output);
    }

    [Fact]
    public void InGameOptionsCloseOnceBackToTheRound()
    {
        Boot("IceAgeGame MacVersion");
        Type("call MenuMainLoop.PlayClicked", "frames 30", "call MainLoop.OptionsClicked");
        MenuMainLoop menu = Find<MenuMainLoop>();
        MainLoop round = Find<MainLoop>();
        // Options over a round show the menu view with options input and the cursor, and hide the
        // round's canvas.
        Assert.True(menu.GUIMenuViewObj.activeSelf && Find<MainMenuController>().OptionsCanvasGroup.interactable);
        Assert.False(round.CanvasGUIObj.activeSelf);
        Assert.True(Cursor.visible);

        Type("call MainMenuController.back_options");
        Assert.False(menu.GUIMenuViewObj.activeSelf || Cursor.visible);
        Assert.True(round.CanvasGUIObj.activeSelf);

        // A second back_options with the menu view forced back on leaves it open, so the return to
        // the round happens only once.
        menu.GUIMenuViewObj.SetActive(true);
        Type("call MainMenuController.back_options");
        Assert.True(menu.GUIMenuViewObj.activeSelf);
    }

    [Fact]
    public void MenuOptionsShowTheSavedSensitivityAndQuitQuits()
    {
        PlayerPrefs.SetFloat("ControlsSlider", 0.7f);
        Boot("IceAgeGame AndroidVersion");
        // The sensitivity slider shows the saved value, and a desktop quit is logged as "[Quit]".
        Type("call MenuMainLoop.OptionsClicked", "call MenuMainLoop.DesktopQuitClicked");
        Assert.Equal(0.7f, Find<MenuMainLoop>().SensitivitySliderUI.value);
        Assert.Contains("[Quit]", Output);
    }

    [Theory]
    [InlineData("AndroidVersion", "GoogleMoreGamesURL")]
    [InlineData("AndroidVersion AmazonVersion", "AmazonMoreGamesURL")]
    [InlineData("IpadVersion", "AppleMoreGamesURL")]
    [InlineData("Win10Version", "W10MoreGamesURL")]
    public void GamesListOpensThePlatformsStore(string flags, string page)
    {
        Boot("IceAgeGame " + flags);
        Type("call MenuMainLoop.GamesListClicked");
        // Each store flag picks its own more-games page, which is logged by field path.
        Assert.Contains("[OpenURL] MenuMainLoop." + page, Output);
    }
}
