/*
 * Plays a round from the menu on several titles and checks the switch between menu and game.
 * Starting a round loads the saved XP and health into the round's labels and hides the menu. Going
 * Home brings the menu back, and Play then starts another round.
 */
using UnityEngine;
using Xunit;

public class RoundTests : Play
{
    [Theory]
    [InlineData("IceAgeGame", "AndroidVersion")]
    [InlineData("DinoSafariGame", "IpadVersion")]
    public void PlayFromTheMenuStartsARoundWithTheSavedState(params string[] flags)
    {
        // The amounts are saved before PlayRound so the round reads them as it starts. Each label
        // must show its amount followed by a percent sign.
        PlayerPrefs.SetInt("XPBarNoAmount", 42);
        PlayerPrefs.SetInt("HealthBarNoAmount", 80);
        PlayRound(flags);

        MainLoop round = Find<MainLoop>();
        Assert.False(round.InMenu);
        Assert.True(round.CanvasGUIObj.activeSelf);
        Assert.False(Find<MenuMainLoop>().MenuScreen);
        Assert.Equal("42%", round.XPPercentLabel.text);
        Assert.Equal("80%", round.HealthPercentLabel.text);
    }

    [Theory]
    [InlineData("Safari4x4Game", "AndroidVersion")]
    [InlineData("TrophyHuntGame", "MacVersion")]
    public void HomeGoesBackToTheMenuAndPlayWorksAgain(params string[] flags)
    {
        PlayRound(flags);
        Type("call NGUIMessages.HomeClicked", "frames 60");

        MenuMainLoop menu = Find<MenuMainLoop>();
        Assert.True(menu.MenuScreen);
        Assert.True(menu.GUIMenuViewObj.activeSelf);
        Assert.True(Find<MainLoop>().InMenu);

        Type("call MenuMainLoop.PlayClicked", "frames 60");
        Assert.False(Find<MainLoop>().InMenu);
    }
}
