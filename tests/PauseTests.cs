/*
 * Checks the pause map. It covers opening it with Escape and the quest marker it shows, rebuilding
 * the vehicle controls on resume, and refusing to pause while already paused or dead. All state is
 * set through typed commands during a round that PlayRound has started.
 */
using UnityEngine;
using Xunit;

public class PauseTests : Play
{
    [Fact]
    public void EscapeOpensTheMapWithItsMarkersAndResumeClosesIt()
    {
        PlayRound("Safari2Game", "AndroidVersion");
        // Quest 7 is set before Escape, so only marker 7 shows on the map. The 40 frames let the
        // map open.
        Type("set Quest.AnimalQuestNo 7", "key Escape", "frames 40");

        NGUIMessages map = Find<NGUIMessages>();
        Assert.True(Find<SceneController>().GamePaused);
        Assert.True(map.MapObj.activeSelf && map.MapAllObjects.activeSelf);
        Assert.True(map.MapGCObj[7].activeSelf);
        Assert.False(map.MapGCObj[8].activeSelf);
        Assert.Equal("Elephant", map.MapElephantTransform.name);
        // The map markers sit at fixed heights: 4 for the elephant and 14 for the ranger.
        Assert.Equal(4f, map.MapGCElephantTransform.position.y);
        Assert.Equal(14f, map.MapGCRangerTransform.position.y);

        // QuestClicked unpauses the game and opens the quest panel, with the weapons GUI back.
        Type("call NGUIMessages.QuestClicked", "frames 40");
        Assert.False(Find<SceneController>().GamePaused);
        Assert.True(Find<Quest>().QuestObj.activeSelf);
        Assert.True(map.WeaponsGUIObj.activeSelf);
    }

    [Theory]
    [InlineData("BikeMain.BikeRide", "WalkButtonBike")]
    [InlineData("CarMain.CanJeepDrive", "WalkButtonJeep")]
    [InlineData("AHorseCharacterController.HorseRide", "WalkButtonHorse")]
    [InlineData("RiverBoatMain.CanDriveBoat", "WalkButtonBoat")]
    public void ResumeRebuildsTheControlsOfTheVehicleInUse(string riding, string walkButton)
    {
        PlayRound("TrophyHuntGame", "AndroidVersion");
        // The riding flag is set before the pause, so the resume rebuilds that vehicle's controls.
        Type("set " + riding + " true", "call NGUIMessages.PauseClicked", "frames 40", "call NGUIMessages.PauseResumeClicked", "frames 40");

        NGUIMessages map = Find<NGUIMessages>();
        // Reads the walk button field by name with reflection, so one theory covers all four
        // vehicles.
        Assert.True(((GameObject)typeof(NGUIMessages).GetField(walkButton).GetValue(map)).activeSelf);
        Assert.False(map.WeaponsGUIObj.activeSelf);
    }

    [Theory]
    [InlineData("set SceneController.GamePaused true")]
    [InlineData("set AIHumanCharacterController.RangerDead true")]
    public void PauseDoesNothingWhilePausedOrDead(string state)
    {
        PlayRound("IceAgeGame", "AndroidVersion");
        // The pause call comes after the state is already paused or dead, so no map or scroll view
        // should appear.
        Type(state, "call NGUIMessages.PauseClicked", "frames 40");

        Assert.False(Find<NGUIMessages>().MapIsShowing);
        Assert.False(Find<NGUIMessages>().MapScrollObj.activeSelf);
    }
}
