/*
 * Checks the round itself. It covers the edition-specific scene setup, how saved prefs show in the
 * HUD, the tutorial, options and quality switches, damage and death, the danger panel, XP awards,
 * supply drops, the tracker and offline awards. Most tests store prefs first and then use Round,
 * which plays a round and returns the live MainLoop.
 */
using UnityEngine;
using Xunit;

public class RoundJobsTests : Play
{
    MainLoop Round(params string[] flags)
    {
        PlayRound(flags);
        return Find<MainLoop>();
    }

    [Theory]
    [InlineData("IceAgeGame", "MacVersion")]
    [InlineData("Safari4x4Game", "AndroidVersion", "AllUnlockedVersion")]
    public void EditionSetsUpTheGameScene(params string[] flags)
    {
        Start(flags);
        Frames(300);
        MainLoop round = Find<MainLoop>();
        // Only the Ice Age title uses its own ranger meshes, icebergs, cages and portal mirror,
        // and keeps the radar map at height 0 instead of -300.
        bool iceAge = flags[0] == "IceAgeGame";

        Assert.Equal(iceAge ? "PlayerMesh/IceAgeRanger" : "PlayerMesh/RangerSafari", round.PlayerRagMesh.sharedMesh.name);
        Assert.Equal(iceAge ? "PlayerMesh/FPSIceAge" : "PlayerMesh/FPSRanger", round.PlayerFPSMesh.sharedMesh.name);
        Assert.Equal(iceAge, round.IceBergs.activeSelf);
        Assert.Equal(iceAge, Find<ScenearyItems>().Cages.activeSelf);
        Assert.Equal(iceAge ? 0f : -300f, round.RadarMapTransform[0].position.y);
        Assert.Equal(iceAge, GameObject.Find("PortalMirror") != null);
        // The AllUnlockedVersion flag is stored as pref 1 at boot.
        Assert.Equal(iceAge ? 0 : 1, PlayerPrefs.GetInt("AllUnlockedVersion"));
        Assert.False(round.TVControlsGame.enabled);
    }

    [Fact]
    public void SavedStateShowsInTheHudAndNegativeXPIsClampedAndSaved()
    {
        PlayerPrefs.SetInt("SungaAmount", 7);
        // A saved XP of -5 shows as "0%", and 0 is written back. The -1 default proves the key was
        // written.
        PlayerPrefs.SetInt("XPBarNoAmount", -5);
        PlayerPrefs.SetInt("MediKitsNo", 2);
        PlayerPrefs.SetInt("GasCansNo", 3);
        PlayerPrefs.SetInt("GasLevelNo", 40);
        PlayerPrefs.SetInt("GunClipsNo", 5);
        MainLoop round = Round("IceAgeGame", "AndroidVersion");

        Assert.Equal(new[] { "7", "0%", "2", "3", "40%", "5" }, new[] { round.XPSungaLabel.text, round.XPPercentLabel.text,
            round.MediKitsNoLabel.text, round.GasCansNoLabel.text, round.GasCansPercentLabel.text, round.GunClipsNoLabel.text });
        Assert.Equal(0, PlayerPrefs.GetInt("XPBarNoAmount", -1));
    }

    [Fact]
    public void NoSavedStateGivesTheStartingHealthGasAndClips()
    {
        MainLoop round = Round("IceAgeGame", "AndroidVersion");

        // With nothing saved, a round starts with 15% health, one can, full gas and three clips,
        // with bullet 7 lit, and saves health 15.
        Assert.Equal(new[] { "15%", "1", "100%", "3" }, new[] { round.HealthPercentLabel.text, round.GasCansNoLabel.text,
            round.GasCansPercentLabel.text, round.GunClipsNoLabel.text });
        Assert.True(round.GunClipBullets[7].activeSelf);
        Assert.Equal(15, PlayerPrefs.GetInt("HealthBarNoAmount"));
    }

    [Fact]
    public void SavedBulletsShowAtTheNextBoot()
    {
        PlayerPrefs.SetInt("GunClipsNo", 2);
        // Four saved bullets light slot 4 and leave slot 5 off.
        PlayerPrefs.SetInt("bullets", 4);
        MainLoop round = Round("IceAgeGame", "AndroidVersion");

        Assert.True(round.GunClipBullets[4].activeSelf);
        Assert.False(round.GunClipBullets[5].activeSelf);
    }

    [Fact]
    public void TutorialRunsWithItsSliderAndEndsInANormalRound()
    {
        PlayerPrefs.SetFloat("ControlsSlider", 0.99f);
        Start("IceAgeGame", "AndroidVersion");
        Type("frames 300", "call MenuMainLoop.TutorialPlayClicked", "frames 30");
        MainLoop round = Find<MainLoop>();
        Assert.True(round.TutorialObj.activeSelf && round.TutorialSliderObj.activeSelf);
        Assert.False(round.AnimalsObj.activeSelf);
        // A saved 0.99 reads back as 0.97 and a set 0.05 as 0.1, so the slider keeps its value
        // within that range. The new value is saved and copied to the menu's slider.
        Assert.Equal(0.97f, round.SensitivitySliderUI.value);

        Type("set MainLoop.SensitivitySliderUI.value 0.05");
        Assert.Equal(0.1f, PlayerPrefs.GetFloat("ControlsSlider"));
        Assert.Equal(0.1f, Find<MenuMainLoop>().SensitivitySliderUI.value);

        Type("call MainLoop.TutorialEnd", "frames 5");
        Assert.False(round.Tutorial || round.TutorialObj.activeSelf);
        Assert.True(round.AnimalsObj.activeSelf && round.VehiclesObj.activeSelf && round.XPBarAllObj.activeSelf);
    }

    [Theory]
    [InlineData("MacVersion", true)]
    [InlineData("AndroidVersion", false)]
    public void OptionsOverTheGameAndBack(string platform, bool keyWords)
    {
        // The desktop key words are asked for in the prefs, but only the Mac round shows them.
        PlayerPrefs.SetInt("DesktopWordsOn", 1);
        MainLoop round = Round("TrophyHuntGame", platform);
        MenuMainLoop menu = Find<MenuMainLoop>();

        Type("call MainLoop.OptionsClicked");
        Assert.True(menu.GUIMenuViewObj.activeSelf);
        Assert.False(round.CanvasGUIObj.activeSelf || round.OurCamera.enabled);

        // The gyro pref changes while the options are open, and the return to the round reads it
        // again.
        PlayerPrefs.SetInt("ControlsGyroOn", 1);
        Type("call MainMenuController.back_options");
        Assert.False(menu.GUIMenuViewObj.activeSelf);
        Assert.True(round.CanvasGUIObj.activeSelf && round.OurCamera.enabled && round.GyroOn);
        Assert.Equal(keyWords, round.DesktopKeyWordsObj[5].activeSelf);
    }

    [Fact]
    public void QualitySwitchesSceneryObjectsAndShaders()
    {
        Round("IceAgeGame", "AndroidVersion");
        ScenearyItems items = Find<ScenearyItems>();
        Scenery scenery = Find<Scenery>();

        // Each quality switches the scenery object sets and the terrain shader: the mobile shader
        // for low and the diffuse shader for high.
        Type("call MainLoop.LowQuality");
        Assert.True(items.LowQualityObj.activeSelf && !items.HighQualityObj.activeSelf);
        Assert.Same(scenery.TerrainShaderMobile, scenery.TerrainMaterial[0].shader);

        Type("call MainLoop.HighQuality");
        Assert.True(items.HighQualityObj.activeSelf && !items.LowQualityObj.activeSelf);
        Assert.Same(scenery.TerrainShaderDiffuse, scenery.TerrainMaterial[0].shader);
    }

    [Theory]
    [InlineData("AndroidVersion", true)]
    [InlineData("IOSTVVersion", false)]
    public void DamageSavesHealthAndDeathOffersWhatIsReady(string platform, bool adOffer)
    {
        PlayerPrefs.SetInt("HealthBarNoAmount", 50);
        MainLoop round = Round("IceAgeGame", platform);

        // 50 minus 20 shows and saves 30. Minus 40 more stops at "0%" instead of going negative,
        // and the ranger dies.
        Type("call MainLoop.HealthMinus 20");
        Assert.Equal("30%", round.HealthPercentLabel.text);
        Assert.Equal(30, PlayerPrefs.GetInt("HealthBarNoAmount"));

        Type("call MainLoop.HealthMinus 40");
        Assert.Equal("0%", round.HealthPercentLabel.text);
        Assert.True(Find<AIHumanCharacterController>().RangerDead);
        // After 61 frames the continue panel offers the video on Android and the plain die panel
        // on Apple TV, where no video is set up.
        Frames(61);
        Assert.True(round.ContinueObj.activeSelf);
        Assert.Equal(adOffer, round.ContinueAdObj.activeSelf);
        Assert.Equal(!adOffer, round.ContinueDieObj.activeSelf);
    }

    [Fact]
    public void DeathFadeGoesBackToTheMenuAndTheNextRoundStartsAt15Percent()
    {
        MainLoop round = Round("IceAgeGame", "AndroidVersion");
        // Death, BloodFinished and GameFadeOut return to the menu. The next PlayClicked starts a
        // live ranger at the starting 15%.
        Type("call MainLoop.HealthMinus 100", "call MainLoop.BloodFinished", "call MainLoop.GameFadeOut", "frames 30");
        Assert.True(round.InMenu && Find<MenuMainLoop>().MenuScreen);

        Type("call MenuMainLoop.PlayClicked", "frames 60");
        Assert.False(round.InMenu || Find<AIHumanCharacterController>().RangerDead);
        Assert.Equal("15%", round.HealthPercentLabel.text);
    }

    [Fact]
    public void DangerPanelShowsWhileADangerGroupIsNearAndHidesAfter125Frames()
    {
        MainLoop round = Round("IceAgeGame", "AndroidVersion");
        // The panel shows while the danger is near. It is still up 60 frames after the danger
        // leaves and gone by 130, in line with the 125-frame hide.
        Type("set MainLoop.CrocIsTooFar false", "frames 200");
        Assert.True(round.HealthAllObj.activeSelf);

        Type("set MainLoop.CrocIsTooFar true", "frames 60");
        Assert.True(round.HealthAllObj.activeSelf);
        Frames(70);
        Assert.False(round.HealthAllObj.activeSelf);
    }

    [Fact]
    public void AwardsRollOverToSungasAndLossesStopAtZero()
    {
        PlayerPrefs.SetInt("XPBarNoAmount", 95);
        PlayerPrefs.SetFloat("XPBarFloatNo", 95);
        MainLoop round = Round("IceAgeGame", "AndroidVersion");

        // An award on top of a saved 95 passes 100, leaving 5% and rolling one sunga into the
        // label and the prefs.
        Type("set MainLoop.AwardCalc 9", "call MainLoop.ShotSomething");
        Assert.True(round.SungaAwardTweenGUIObj.activeSelf);
        Type("call MainLoop.AwardTweenerFinished");
        Assert.Equal("5%", round.XPPercentLabel.text);
        Assert.Equal("1", round.XPSungaLabel.text);
        Assert.Equal(1, PlayerPrefs.GetInt("SungaAmount"));

        Type("call MainLoop.AwayTweenerBegin");
        Assert.Equal("-5XP", round.SungaAwayLabel.text);
        // A loss larger than the XP left stops at 0, and both saved XP values are written as 0.
        Type("set MainLoop.AwardMinusCalc 8", "call MainLoop.AwayTweenerFinished");
        Assert.Equal("0%", round.XPPercentLabel.text);
        Assert.Equal(0, PlayerPrefs.GetInt("XPBarNoAmount", -1));
        Assert.Equal(0f, PlayerPrefs.GetFloat("XPBarFloatNo", -1));
    }

    [Fact]
    public void SupplyDropFallsOpensAndItsRewardIsPickedUp()
    {
        MainLoop round = Round("Safari2Game", "AndroidVersion");
        // With the drop counter at 0 and a maximum of 20, the drop is not out after 19 frames, and
        // by frame 21 it hangs at height 150.
        Type("set MainLoop.ParachuteCount 0", "set MainLoop.ParachuteCountMax 20", "frames 19");
        Assert.False(round.ParachuteObj.activeSelf);
        Frames(2);
        Assert.True(round.ParachuteObj.activeSelf);
        Assert.Equal(150f, round.ParachuteTransform.position.y);

        // Opening the box shows reward 0 but not reward 3. Walking to (0,2,0) picks it up, taking
        // the clips from the starting 3 to 4.
        Type("call MainLoop.ParachuteExplode");
        Assert.True(round.ParachuteBoxObj.activeSelf && round.ParachuteRewardsObj[0].activeSelf);
        Assert.False(round.ParachuteRewardsObj[3].activeSelf);

        Type("set MainLoop.Ranger.position (0,2,0)", "frames 1");
        Assert.False(round.ParachuteRewardsObj[0].activeSelf);
        Assert.Equal(4, PlayerPrefs.GetInt("GunClipsNo"));
        Assert.Equal("4", round.GunClipsNoLabel.text);
    }

    [Fact]
    public void TrackerFollowsTheQuestFromTheRangerAndTheRadarStaysOnHim()
    {
        MainLoop round = Round("IceAgeGame", "AndroidVersion", "AllUnlockedVersion");
        Assert.True(round.TrackerButtonObj.activeSelf);
        // The tracker starts its star burst at the ranger and sends it to the target. The radar
        // follows the ranger, 40 units below him.
        Type("set MainLoop.Ranger.position (5,0,5)", "set MainLoop.TrackerTargetTransform.position (100,0,50)", "call MainLoop.TrackerToggle", "frames 90");

        Assert.True(round.StarBurstTrackerObj.activeSelf && round.TrackerSymbolOn.activeSelf && round.StarBurstNavMeshAgent.enabled);
        Assert.Equal(new Vector3(100, 0, 50), round.StarBurstNavMeshAgent.destination);
        Assert.Equal(new Vector3(5, 0, 5), round.StarBurstTransform.position);
        Assert.Equal(new Vector3(5, -40, 5), round.RadarTransform.position);

        // A second toggle hides the star burst and the tracker symbol.
        Type("call MainLoop.TrackerToggle");
        Assert.False(round.StarBurstTrackerObj.activeSelf || round.TrackerSymbolOn.activeSelf);
    }

    [Fact]
    public void TrackerStaysPutInTheTutorial()
    {
        Start("IceAgeGame", "AndroidVersion", "AllUnlockedVersion");
        // In the tutorial the same toggle leaves the navigation destination at zero.
        Type("frames 300", "call MenuMainLoop.TutorialPlayClicked", "set MainLoop.TrackerTargetTransform.position (100,0,50)", "call MainLoop.TrackerToggle", "frames 90");
        Assert.Equal(Vector3.zero, Find<MainLoop>().StarBurstNavMeshAgent.destination);
    }

    [Fact]
    public void OfflineAwardsAreReadAtTheStart()
    {
        // The award prefs are keyed by index and read into GetAwardsData at boot, without a round
        // being started.
        PlayerPrefs.SetInt("AwardsDataAmount0", 4);
        PlayerPrefs.SetInt("AwardsDataAmount16", 9);
        Start("DinoSafariGame", "IpadVersion");
        Frames(300);
        Assert.Equal(new[] { 4, 9 }, new[] { Find<MainLoop>().GetAwardsData[0], Find<MainLoop>().GetAwardsData[16] });
    }
}
