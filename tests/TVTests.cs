/*
 * Drives the TV remote through the menu and the in-game screens with scripted stick and button
 * input. Each test checks which screen is open, the selection number and what each press sets off.
 * Menu opens the TV menu, and Round starts a game by pressing A; both force the TV layout. Stick
 * and Press hold an input and then wait past the repeat delay, so consecutive steps are never
 * swallowed. AnimalsHeard is added to the animals object to record the pause messages it receives.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TVTests : Play
{
    /// <summary>Hears what the animals are told (the animal scripts are outside these sources).</summary>
    class AnimalsHeard : MonoBehaviour
    {
        /// <summary>
        /// The test joins these entries with commas and compares the sequence, so order matters.
        /// </summary>
        public readonly List<string> Heard = new List<string>();
        void MakePause(int value) { Heard.Add("MakePause"); }
        void UnPause() { Heard.Add("UnPause"); }
    }

    /// <summary>
    /// Waits 300 frames for the title to load before any input.
    /// </summary>
    void Menu() { Start("IceAgeGame", "IOSTVVersion", "ForceTVVersion"); Frames(300); }

    /// <summary>
    /// After loading, A starts the round, and 60 more frames let it begin.
    /// </summary>
    void Round() { Start("IceAgeGame", "AndroidVersion", "ForceTVVersion"); Type("frames 300", "button A", "frames 60"); }

    /// <summary>Holds the stick one frame, then waits out the 13-frame debounce.</summary>
    void Stick(string axis, int value) { Type("axis " + axis + " " + value, "frames 1", "axis " + axis + " 0", "frames 13"); }

    /// <summary>
    /// The 14-frame wait is longer than the 13-frame repeat delay, so the next input is read.
    /// </summary>
    void Press(string button) { Type("button " + button, "frames 14"); }

    [Fact]
    public void RemoteBuysAnUpgradeAndMovesTheListBy72()
    {
        PlayerPrefs.SetInt("SungaAmount", 10);
        Menu();
        // Left and then A open the upgrade screen from the menu's starting selection.
        Stick("Horizontal", -1);
        Press("A");
        TVControls tv = Find<TVControls>();
        Assert.True(tv.TVUpgradeScreen);

        Stick("Horizontal", 1);
        Assert.Equal(1, tv.UpgradeItemNo);
        // Each step right moves the list content 72 units left, so item 1 sits at -72.
        Assert.Equal(-72f, tv.UpgradesEndContentTransform.position.x);
        Press("A");
        // The first A moves the selection to 300, and the second A completes the purchase.
        Assert.Equal(300, tv.SelectionNo);
        Press("A");
        Assert.Equal(1, PlayerPrefs.GetInt("ShopSQBought1"));
    }

    [Fact]
    public void RemoteMovesTheSungaShopByItsStep()
    {
        Menu();
        Stick("Horizontal", -1);
        Press("A");
        // Three steps down from the same entry reach the shops item.
        for (int i = 0; i < 3; i++) Stick("Vertical", 1);
        Press("A");
        TVControls tv = Find<TVControls>();
        Assert.True(tv.TVShopsScreen);

        Stick("Horizontal", 1);
        Assert.Equal(1, tv.ShopItemNo);
        Assert.Equal(-72f, tv.ShopEndContentTransform.position.x);
        Stick("Horizontal", -1);
        // Stepping back left returns the content to 0.
        Assert.Equal(0f, tv.ShopEndContentTransform.position.x);
    }

    [Fact]
    public void AHeldStickStepsOnceEvery13Frames()
    {
        Menu();
        // Holding the stick steps from the starting selection to 2 on the first frame. The next
        // step waits 13 frames: nothing changes after 12 frames, and the 13th moves the selection
        // to 4.
        Type("axis Vertical -1", "frames 1");
        Assert.Equal(2, Find<TVControls>().SelectionNo);
        Frames(12);
        Assert.Equal(2, Find<TVControls>().SelectionNo);
        Frames(1);
        Assert.Equal(4, Find<TVControls>().SelectionNo);
    }

    [Theory]
    [InlineData(true, 607)]
    [InlineData(false, 603)]
    public void LowestSettingSkipsTheGraphicsItems(bool lowest, int below)
    {
        Menu();
        Stick("Vertical", -1);
        Press("A");
        Stick("Vertical", -1);
        Press("A");
        TVControls tv = Find<TVControls>();
        // The toggle is set directly before moving. With the lowest setting on, the step below 602
        // skips ahead to 607 instead of landing on 603.
        tv.GfxLowestToggle.isOn = lowest;
        Stick("Vertical", -1);
        Assert.Equal(602, tv.SelectionNo);
        Stick("Vertical", -1);
        Assert.Equal(below, tv.SelectionNo);
    }

    [Fact]
    public void MusicToggleStopsAndPlaysTheThemeAndLowestHidesTheTeasers()
    {
        Menu();
        Stick("Vertical", -1);
        Press("A");
        Stick("Vertical", -1);
        Press("A");
        Stick("Vertical", 1);
        Press("A");
        AudioSource theme = Find<MenuMainLoop>().MusicTheme;
        // The first A switched the music off. The theme must stay stopped after
        // UpgradeVideoFailed, and the second A plays it again.
        Type("call MenuMainLoop.UpgradeVideoFailed");
        Assert.False(theme.isPlaying);
        Press("A");
        Assert.True(theme.isPlaying);

        // With the lowest graphics setting, the tutorial starts with its teasers hidden.
        Type("set TVControls.GfxLowestToggle.isOn true", "call MenuMainLoop.TutorialPlayClicked");
        Assert.False(Find<MainLoop>().TutorialTeasersObj.activeSelf);
    }

    [Fact]
    public void PauseMenuReachesTrackerFromQuest()
    {
        Round();
        Press("B");
        TVControlsGame remote = Find<TVControlsGame>();
        // B during a round pauses the game and opens the pause menu at selection 1.
        Assert.True(remote.TVPauseScreen && Find<SceneController>().GamePaused);
        Assert.Equal(1, remote.SelectionNo);
        // Right and then down reach 3, and up from there reaches 4, where A turns on the tracker.
        Stick("Horizontal", 1);
        Stick("Vertical", -1);
        Assert.Equal(3, remote.SelectionNo);
        Stick("Vertical", 1);
        Assert.Equal(4, remote.SelectionNo);
        Press("A");
        Assert.True(Find<MainLoop>().StarBurstTrackerOn);
        Press("B");
        // B closes the pause menu, and 30 frames later the game has resumed.
        Frames(30);
        Assert.False(Find<SceneController>().GamePaused);
    }

    [Fact]
    public void BackFromInGameOptionsLeavesTheMenuRemoteQuiet()
    {
        Round();
        Press("B");
        Stick("Vertical", -1);
        Press("A");
        // Options opened from the pause menu use the menu remote's options screen. B must hand
        // control back to the pause menu without reopening the menu screen.
        Assert.True(Find<TVControls>().TVAllOptionScreen);
        Press("B");
        Assert.False(Find<TVControls>().TVMenuScreen);
        Assert.True(Find<TVControlsGame>().TVPauseScreen);
    }

    [Fact]
    public void MapButtonSetsUpThePauseMenuThatBCloses()
    {
        Round();
        Press("Map");
        Assert.True(Find<TVControlsGame>().TVPauseScreen);
        Press("B");
        Frames(30);
        Assert.False(Find<SceneController>().GamePaused);
    }

    [Fact]
    public void ShoulderSkipsToTheCampFireAndYBuildsIt()
    {
        Round();
        Type("button LeftTopShoulder", "frames 1");
        // LeftTopShoulder jumps to item 5. Y builds the camp fire there, and the selection then
        // moves on to 6.
        Assert.Equal(5, Find<TVControlsGame>().SelectionNo);
        Type("button Y", "frames 1");
        Assert.True(Find<AIHumanCharacterController>().CampFireObj.activeSelf);
        Assert.Equal(6, Find<TVControlsGame>().SelectionNo);
    }

    [Fact]
    public void RightShoulderStopsAtTheMirrorWhenTheMinesAreHidden()
    {
        PlayerPrefs.SetInt("ShopSQBought36", 1);
        PlayerPrefs.SetInt("ShopSQBought41", 1);
        Round();
        // The two bought upgrades and the medikit button decide which items the bar holds. Two
        // right-shoulder steps must end on 7.
        Type("call TVControlsGame.MediKitsButtonActivate");
        Press("RightTopShoulder");
        Press("RightTopShoulder");
        Assert.Equal(7, Find<TVControlsGame>().SelectionNo);
    }

    [Theory]
    [InlineData(false, 5, false)]
    [InlineData(true, 0, true)]
    public void DieScreenContinuesByAdToTheItemBarOrGoesHome(bool no, int xp, bool inMenu)
    {
        Round();
        Type("call AIHumanCharacterController.OnDie", "frames 120");
        Assert.True(Find<TVControlsGame>().TVDieScreen);
        // Right moves to No. Yes continues the round with 5 XP saved, while No goes home with 0.
        if (no) Stick("Horizontal", 1);
        Press("A");
        Assert.Equal(xp, PlayerPrefs.GetInt("XPBarNoAmount"));
        Assert.Equal(inMenu, Find<MainLoop>().InMenu);
        // A continued round hands the remote back to its item bar.
        Assert.Equal(!inMenu, Find<TVControlsGame>().TVGameScreen);
    }

    [Fact]
    public void BOnTheDieScreenSetsUpNoPauseMenu()
    {
        Round();
        Type("call AIHumanCharacterController.OnDie", "frames 120");
        // B on the die screen changes nothing: no pause menu opens, and the die screen stays.
        Press("B");
        Assert.False(Find<TVControlsGame>().TVPauseScreen);
        Assert.True(Find<TVControlsGame>().TVDieScreen);
    }

    [Fact]
    public void ArcheryHitIsAcknowledgedWithoutPausing()
    {
        Round();
        // While ArcheryHit is set, B clears the flag instead of pausing and leaves the touch
        // screen hidden.
        Type("set TVControlsGame.ArcheryHit true", "button B", "frames 2");
        Assert.False(Find<TVControlsGame>().ArcheryHit);
        Assert.False(Find<SceneController>().GamePaused);
        Assert.False(Find<MainLoop>().TouchScreenObj.activeSelf);
    }

    [Theory]
    [InlineData(false, "MakePause,UnPause")]
    [InlineData(true, "UnPause")]
    public void GoldenBoneYesAsksForTheTicketAndUnpaidResumes(bool no, string heard)
    {
        Round();
        AnimalsHeard animals = Find<MainLoop>().AnimalsObj.AddComponent<AnimalsHeard>();
        Type("call TVControlsGame.GoldenBoneYesButtonActivate");
        // Yes asks billing for the ticket. With no approval the request is declined, so the
        // animals hear MakePause and then UnPause, while No only unpauses them. In both cases the
        // screen, the gold bone and the pending purchase are cleared.
        if (no) Stick("Horizontal", 1);
        Press("A");
        Assert.False(Find<TVControlsGame>().TVGoldenBoneScreen);
        Assert.False(Find<AIHumanCharacterController>().GoldBoneObj.activeSelf);
        Assert.Equal(heard, string.Join(",", animals.Heard));
        Assert.False(Find<OurStoreKitEventListener>().PurchaseInProgress);
    }
}
