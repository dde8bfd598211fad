/*
 * Checks the rewarded-video flows across editions. Each test boots with edition flags through
 * Start, seeds saved progress with Saved, and drives the game with typed commands. It then checks
 * the printed log, PlayerPrefs and live objects found by type. The success theories pass in `then`
 * the extra commands a platform needs to finish a video. The failure test boots an edition whose
 * videos never load, and the last three check which ad networks get set up or cached on each
 * platform.
 */
using UnityEngine;
using Xunit;

public class AdTests : Play
{
    /// <summary>
    /// The escaped quotes keep the object name, with its spaces and dash, as one target of the send
    /// command.
    /// </summary>
    const string Menu = "\"MenuMainLoop - Theme Music\"";

    // Set after the boot, which reloads the prefs of this test's own file.
    void Saved(int notSeen, float xp)
    {
        PlayerPrefs.SetInt("NotSeenVideoCount", notSeen);
        // Upgrade slot 0 counts as bought, so a watched upgrade video should unlock slot 1 and
        // nothing past it.
        PlayerPrefs.SetInt("ShopSQBought0", 1);
        // XP is stored twice: as a float here and truncated to an int on the next line, so 97.5 is
        // saved as 97.
        PlayerPrefs.SetFloat("XPBarFloatNo", xp);
        PlayerPrefs.SetInt("XPBarNoAmount", (int)xp);
        // Three sungas to start, so an XP roll-over from a die video shows as 4.
        PlayerPrefs.SetInt("SungaAmount", 3);
    }

    void MusicBack()
    {
        // After any video, won or failed, the menu theme must be playing again and the global
        // audio pause must be lifted.
        Assert.True(Find<MenuMainLoop>().MusicTheme.isPlaying);
        Assert.False(AudioListener.pause);
    }

    /// <summary>
    /// In each case, `seen` is a log fragment that proves the platform's own video path ran. `then`
    /// holds the follow-up commands: on Win10 a second PlayUpgradeAd call, and on the web build a
    /// sent success message.
    /// </summary>
    [Theory]
    [InlineData("IceAgeGame AndroidVersion FreeVersion", "[ads] Chartboost video watched at Main Menu")]
    [InlineData("IceAgeGame Win10Version", " video watched", "call MenuMainLoop.PlayUpgradeAd")]
    [InlineData("IceAgeGame FBVersion FBWebGLVersion", "site=ICEAGE_SITE_ID", "send " + Menu + " UpgradeVideoSucuess")]
    public void AWatchedUpgradeVideoUnlocksTheNextUpgrade(string flags, string seen, params string[] then)
    {
        Start(flags.Split(' '));
        Saved(2, 0);
        // The 300 frames let the scenes stream in behind the splashes before the menu is used.
        Type("frames 300", "call MenuMainLoop.PlayUpgradeAd");
        Type(then);
        // One more frame lets the success callback apply the reward.
        Frames(1);

        Assert.Contains(seen, Output);
        // One video unlocks exactly the next slot, 1 but not 2, and clears the unseen-video count
        // from 2 to 0.
        Assert.Equal(1, PlayerPrefs.GetInt("ShopSQBought1"));
        Assert.Equal(0, PlayerPrefs.GetInt("ShopSQBought2"));
        Assert.Equal(0, PlayerPrefs.GetInt("NotSeenVideoCount"));
        Assert.False(Find<MenuMainLoop>().UpgradesOfferButton.activeSelf);
        MusicBack();
    }

    [Theory]
    [InlineData("IceAgeGame AndroidVersion FreeVersion", "[ads] Chartboost video watched at Game Over")]
    [InlineData("IceAgeGame Win10Version", " video watched")]
    [InlineData("IceAgeGame FBVersion FBWebGLVersion", "site=ICEAGE_SITE_ID", "send MainLoop DieVideoSuccuess")]
    public void AWatchedDieVideoGivesFiveXPAndTheRoundGoesOn(string flags, string seen, params string[] then)
    {
        Start(flags.Split(' '));
        Saved(2, 97.5f);
        // Starts a round, lets it run 60 frames, ends it with BloodFinished and then asks for the
        // die video.
        Type("frames 300", "call MenuMainLoop.PlayClicked", "frames 60", "call MainLoop.BloodFinished", "call MainLoop.PlayDieAd");
        Type(then);
        Frames(2);

        Assert.Contains(seen, Output);
        // The saved int XP of 97 plus five passes 100. Both stored XP values end at 2, and one
        // more sunga takes the count from 3 to 4.
        Assert.Equal(2, PlayerPrefs.GetInt("XPBarNoAmount"));
        Assert.Equal(2f, PlayerPrefs.GetFloat("XPBarFloatNo"));
        Assert.Equal(4, PlayerPrefs.GetInt("SungaAmount"));
        Assert.Equal(0, PlayerPrefs.GetInt("NotSeenVideoCount"));
        // The round carries on: it is not back in the menu, and the blank video overlay is gone.
        Assert.False(Find<MainLoop>().InMenu);
        Assert.False(Find<MainLoop>().VideoBlankObj.activeSelf);
        Assert.False(AudioListener.pause);
    }

    // The zombie editions have no Chartboost app id: every video fails to load.
    [Fact]
    public void FailedVideosGrantNothingAndTheMusicPlaysOn()
    {
        Start("ZombieIceAgeGame", "AndroidVersion", "FreeVersion");
        Saved(2, 97.5f);
        Type("frames 300", "call MenuMainLoop.PlayUpgradeAd");

        // A failed video leaves upgrade slot 1 locked, the unseen count at 2 and the offer button
        // showing.
        Assert.Equal(0, PlayerPrefs.GetInt("ShopSQBought1"));
        Assert.Equal(2, PlayerPrefs.GetInt("NotSeenVideoCount"));
        Assert.True(Find<MenuMainLoop>().UpgradesOfferButton.activeSelf);
        MusicBack();

        Type("call MenuMainLoop.PlayClicked", "frames 60", "call MainLoop.BloodFinished");
        Random.InitState(1); // the first pick tries AdColony (none ready), then Chartboost, which fails
        Type("call MainLoop.PlayDieAd", "frames 2");
        // No XP and no sunga are granted, and the live XP field keeps its 97.5.
        Assert.Equal(97.5f, Find<MainLoop>().XPBarFloatNo);
        Assert.Equal(3, PlayerPrefs.GetInt("SungaAmount"));
        MusicBack();
    }

    [Theory]
    [InlineData("IceAgeGame AndroidVersion FreeVersion", true)]
    [InlineData("IceAgeGame IOSTVVersion", false)]
    public void ChartboostCachesBothVideosExceptOnAppleTV(string flags, bool cached)
    {
        // On Apple TV the ad network is never set up, so the setup log line is missing and neither
        // video reports as available.
        Start(flags.Split(' '));
        Type("frames 300", "call ChartboostManager.UpgradesVideoAvailableCheck", "call ChartboostManager.DieVideoAvailableCheck");

        ChartboostManager chartboost = Find<ChartboostManager>();
        Assert.Equal(cached, Output.Contains("[ads] Chartboost set up: CHARTBOOST_APP_ID"));
        Assert.Equal(cached, chartboost.UpgradesRewardedVideoAvailable);
        Assert.Equal(cached, chartboost.DieRewardedVideoAvailable);
    }

    [Fact]
    public void W10AdsSetsUpItsNetworksAndTheMapShowsTheBanner()
    {
        // Boots the free Safari2 Win10 edition and starts a round. W10Ads logs each network's
        // setup with its app id.
        PlayRound("Safari2Game", "Win10Version", "FreeVersion");

        Assert.Contains("[ads] Vungle video set up: YOUR_VUNGLE_APP_ID_SAFARI2_FREE", Output);
        Assert.Contains("[ads] Microsoft video set up: YOUR_MS_APP_ID_SAFARI2_MOBILE_FREE", Output);
        Assert.True(Find<W10Ads>().isVungleReadyAd && Find<W10Ads>().isMicroSoftReadyAd);

        // Pausing opens the map, which makes and shows a banner. The 40 frames let the pause
        // finish. Removing carriage returns keeps the line-ending checks the same on every OS.
        Type("call NGUIMessages.PauseClicked", "frames 40");
        Assert.EndsWith("[ads] Microsoft banner 320x50 made at the Top\n[ads] Microsoft banner shown\n", Output.Replace("\r", ""));
        // Resuming hides the banner again.
        Type("call NGUIMessages.PauseResumeClicked", "frames 10");
        Assert.EndsWith("[ads] Microsoft banner hidden\n", Output.Replace("\r", ""));
    }

    // A shown Vungle video is spent, so the next tap asks for a new one.
    [Fact]
    public void AShownVungleVideoIsNotShownAgain()
    {
        Start("IceAgeGame", "Win10Version");
        // With the Microsoft network marked not ready between the two taps, only Vungle can serve
        // the second tap.
        Type("frames 300", "call MenuMainLoop.PlayUpgradeAd", "set W10Ads.isMicroSoftReadyAd false", "call MenuMainLoop.PlayUpgradeAd");

        Assert.Contains("[ads] Vungle video watched", Output);
        Assert.False(Find<W10Ads>().isVungleReadyAd);
    }
}
