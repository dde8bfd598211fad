/*
 * Checks the boot. Start returns the loader, which streams scenes behind splash screens. The tests
 * read the ordered scene requests from SceneManager.Requested and check the platform flags that
 * Awake resolves from the edition flags, the device type and an Android TV flag.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BootTests : Play
{
    [Fact]
    public void LoaderStreamsTheScenesBehindTheSplashes()
    {
        LoadMainLoop loader = Start("IceAgeGame", "AndroidVersion");
        GameObject[] splashes = loader.SplashObj;
        while (!SceneManager.Requested.Contains("Scene")) Frames(1);
        Assert.False(splashes[0].activeSelf);
        Assert.True(splashes[1].activeSelf);
        Frames(60);

        // The menu scenery pieces come first, then the game scene, the menu and the title's
        // animals scene.
        Assert.Equal(new[] { "MainMenu - Plants", "MainMenu - Trees", "MainMenu - All Plants", "MainMenu - All Trees", "Scene", "MainMenu", "AnimalsIceAge" }, SceneManager.Requested);
        // Once loading is done, the splash objects and their parent are destroyed, so they compare
        // as null.
        Assert.True(splashes.All(s => s == null) && loader.SplashesObj == null);
        Assert.Equal(30, Application.targetFrameRate);
        Assert.Contains("[sign-in] login asked", Output);
        Assert.True(loader.MobileVersion);
    }

    [Theory]
    [InlineData("MacVersion", false, false, false)]
    [InlineData("Win10Version", false, false, false)]
    [InlineData("AndroidVersion", true, false, true)]
    [InlineData("AndroidVersion Television", false, true, true)]
    [InlineData("IpadVersion ForceTVVersion", false, true, true)]
    public void AwakeResolvesThePlatform(string flags, bool mobile, bool tv, bool login)
    {
        // A desktop device type means mobile can only come from the flags. The Television flag
        // fakes an Android TV device and is cleared right after Start, so later tests are not
        // affected.
        SystemInfo.deviceType = DeviceType.Desktop;
        AndroidJavaObject.Television = flags.Contains("Television");
        // "Television" is not an edition flag, so it is cut out. RemoveEmptyEntries then drops the
        // empty piece the cut leaves behind.
        LoadMainLoop loader = Start(flags.Replace("Television", "").Split(' ', System.StringSplitOptions.RemoveEmptyEntries));
        AndroidJavaObject.Television = false;
        Frames(300);

        Assert.Equal(mobile, loader.MobileVersion);
        Assert.Equal(tv, loader.TVVersion);
        Assert.Equal(tv && flags.StartsWith("Android"), loader.AndroidTVVersion);
        // Only the bare Win10 flag set counts as the Win10 PC version.
        Assert.Equal(flags == "Win10Version", loader.Win10PCVersion);
        Assert.Equal(login, Output.Contains("login asked"));
    }

    [Fact]
    public void FourByFourTitlesLoadTheirOwnScenes()
    {
        Start("Safari4x4Game", "AndroidVersion");
        Frames(300);

        Assert.Equal(new[] { "MainMenu - Plants", "MainMenu - Trees", "Tutorial - 4x4", "MainMenu - All Plants 4x4", "MainMenu - All Trees 4x4", "Scene 4x4", "MainMenu", "Animals4x4Safari" }, SceneManager.Requested);
    }
}
