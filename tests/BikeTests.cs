/*
 * Tests riding the bike. RoundAtTheBike stores the bike purchase and gas prefs, plays a round and
 * moves the ranger onto the bike so that it can be mounted. The tests then feed frames, axes and
 * buttons, and check mounting, dismounting, fuel use and a mine kill on BikeMain, the camera and
 * the ranger.
 */
using UnityEngine;
using Xunit;

public class BikeTests : Play
{
    /// <summary>A round with the bike bought (upgrade 17) and the ranger walked up beside it.</summary>
    BikeMain RoundAtTheBike(int gas, int cans, params string[] flags)
    {
        PlayerPrefs.SetInt("ShopSQBought17", 1);
        PlayerPrefs.SetInt("GasLevelNo", gas);
        PlayerPrefs.SetInt("GasCansNo", cans);
        PlayRound(flags);
        Vector3 at = Find<BikeMain>().BikeTransform.position;
        // Invariant formatting keeps a dot as the decimal mark in any culture, so the set command
        // can parse the vector text.
        Type(System.FormattableString.Invariant($"set SceneController.RangerTransform.position ({at.x}, {at.y}, {at.z})"));
        return Find<BikeMain>();
    }

    [Theory]
    [InlineData(375.98f, true, "IceAgeGame", "AndroidVersion")]
    [InlineData(416.75f, false, "DinoSafariGame", "IpadVersion")]
    public void TheRangerRidesTheBikeAndSomersaultsOff(float startX, bool skidoo, params string[] flags)
    {
        BikeMain bike = RoundAtTheBike(50, 2, flags);
        // The bike's starting x differs by title and is compared to two decimal places. Only the
        // Ice Age case shows the skidoo model.
        Assert.Equal(startX, bike.BikeTransform.position.x, 2);
        Assert.Equal(skidoo, bike.SkidooObj.activeSelf);

        // After 31 frames the ranger is mounted. A steering input of -1 reaches CarController as
        // -0.65, while throttle 0.8 passes through unchanged.
        Type("frames 31", "axis Vertical 0.8", "axis Horizontal -1", "frames 1", "show CarController.accel", "show CarController.steering");
        Assert.True(bike.BikeRide);
        // Two cans and 50 gas, as stored by RoundAtTheBike, show as "x2" and "50%".
        Assert.Equal(("x2", "50%"), (bike.GasCansNoLabel.text, bike.GasCansPercentLabel.text));
        Assert.Contains("CarController.accel = 0.8\nCarController.steering = -0.65", Output.Replace("\r", ""));

        // After 75 frames of button A the dismount is over, and the camera is back on foot at
        // distance 3. After 100 more frames the bike can't be mounted yet; ten frames later it can
        // again.
        Type("button A", "frames 75");
        Assert.False(bike.HumanDismounting);
        Assert.False(Find<ShooterGameCamera>().BikeRide);
        Assert.Equal(3f, Find<ShooterGameCamera>().SmoothFollowHumanDistance);
        Assert.True(bike.EnterCounterObj.activeSelf);
        Type("frames 100");
        Assert.False(bike.BikeMount);
        Type("frames 10");
        Assert.True(bike.BikeMount);
    }

    [Fact]
    public void FuelBurnsACanThenThrowsTheRiderOffAndTheBikeStaysEmpty()
    {
        BikeMain bike = RoundAtTheBike(1, 1, "TrophyHuntGame", "AndroidVersion");
        // While paused for 100 frames no gas burns, so the level stays at 1.
        Type("frames 31", "call NGUIMessages.PauseClicked", "frames 100");
        Assert.Equal(1, bike.GasLevelNo);
        // After the resume, the last gas runs out. The one can is used to refill to 100, so the
        // label shows "x0" and "100%", and the handbrake goes from 1 to 0.
        Type("show CarController.handbrake", "call NGUIMessages.PauseResumeClicked", "frames 200", "show CarController.handbrake");
        Assert.Contains("CarController.handbrake = 1\nCarController.handbrake = 0", Output.Replace("\r", ""));
        Assert.Equal(("x0", "100%"), (bike.GasCansNoLabel.text, bike.GasCansPercentLabel.text));
        Assert.Equal(100, PlayerPrefs.GetInt("GasLevelNo"));

        // With the gas at 0 and no cans left, the rider is thrown off within 76 frames and 0 is
        // saved. The bike then stays unmounted, with the gas-can GUI shown.
        Type("set BikeMain.GasLevelNo 0", "frames 76");
        Assert.True(bike.HumanDismounting);
        Assert.Equal(0, PlayerPrefs.GetInt("GasLevelNo"));
        Type("frames 200");
        Assert.False(bike.BikeMount);
        Assert.True(bike.GasCansGUIObj.activeSelf);
    }

    [Fact]
    public void AMineBesideTheRiderForMoreThan90FramesKillsHim()
    {
        BikeMain bike = RoundAtTheBike(50, 0, "AssassinGame", "AndroidVersion");
        AIHumanCharacterController ranger = Find<AIHumanCharacterController>();
        // The 121 frames cover the 31-frame mount and the mine's wait. The next frame sets the
        // mine off, which clears slot 1 and kills the ranger. One frame later the ride ends.
        Type("call PlayerPrefs.SetInt ProxMineCount 1", "set AIHumanCharacterController.MinesUnlocked true", "call AIHumanCharacterController.UseProxMine", "frames 121");
        Assert.True(bike.BikeRide);
        Assert.True(ranger.ProxMineActive[1]);
        Type("frames 1");
        Assert.False(ranger.ProxMineActive[1]);
        Assert.True(ranger.RangerDead);
        Type("frames 1");
        Assert.False(bike.BikeRide);
    }
}
