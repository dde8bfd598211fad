/*
 * Checks world behaviour driven by SceneController and DayNight. Flocks respawn after enough
 * kills, 4x4 titles use their own spawn tables, and hives, branches and mounds are picked with
 * correct used flags. The clock runs only while a round is unpaused, time-of-day windows blend the
 * fog, low-end devices get lighter terrain, and the weapon stays holstered in the menu. Several
 * tests move transforms or set fields first, so the result of a scripted call can be measured
 * against known values.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : Play
{
    [Theory]
    [InlineData("MallardDie", 3, "MallardSpawnTransform", "MallardFlyDestTransform")]
    [InlineData("InsectorsaurusDie", 3, "InsectorsaurusSpawnTransform", "InsectorsaurusFlyDestTransform")]
    [InlineData("BeeDie", 5, "BeeSpawnTransform", "BeeFlyDestTransform")]
    public void KillsRespawnTheFlockAwayFromTheRangerAndMoveItsDestination(string die, int kills, string spawn, string dest)
    {
        PlayRound("IceAgeGame", "AndroidVersion");
        Transform ranger = Find<SceneController>().RangerTransform;
        // Commands.Show reads the named field, and the result is cast to Transform.
        Transform spawnAt = (Transform)Commands.Show("SceneController." + spawn);
        Transform destAt = (Transform)Commands.Show("SceneController." + dest);
        // Five rounds run. Each puts the spawn on the ranger and the destination at a known point,
        // and the first kills-1 kills must not move the spawn. The last kill must place it at
        // least 128 units from the ranger and change the destination. Bees, for example, need 5
        // kills, so 4 leave the spawn where it is.
        for (int round = 0; round < 5; round++)
        {
            spawnAt.position = ranger.position;
            destAt.position = new Vector3(1, 2, 3);
            for (int i = 1; i < kills; i++) Type("call SceneController." + die);
            Assert.Equal(ranger.position, spawnAt.position);

            Type("call SceneController." + die);
            Assert.True(Vector3.Distance(ranger.position, spawnAt.position) >= 128f);
            Assert.NotEqual(new Vector3(1, 2, 3), destAt.position);
        }
    }

    [Theory]
    [InlineData("Safari4x4Game", true)]
    [InlineData("IceAgeGame", false)]
    public void The4x4MapsTakeTheirOwnSpawnTablesAndHivesTakeTenDistinctPoints(string title, bool remapped)
    {
        PlayRound(title, "AndroidVersion");
        SceneController scene = Find<SceneController>();
        // On 4x4 titles the dino, human and flamingo entries come from the 4x4 tables. On other
        // titles they differ.
        Assert.Equal(remapped, scene.DinoSpawnTransform[129] == scene.Safari4x4SpawnTransform[129]);
        Assert.Equal(remapped, scene.HumanSpawnTransform[0] == scene.Safari4x4SpawnTransform[0]);
        Assert.Equal(remapped, scene.FlamingoSpawnTransform[21] == scene.Flamingo4x4SafariSpawnTransform[21]);

        Type("call SceneController.NewInsectorsaurusHives");
        // Ten hives must land on ten distinct points taken from HiveSpawnTransform, and exactly
        // ten used flags must be set.
        List<Vector3> hives = scene.HivesTransform.Take(10).Select(h => h.position).ToList();
        Assert.Equal(10, hives.Distinct().Count());
        Assert.All(hives, h => Assert.Contains(h, scene.HiveSpawnTransform.Select(p => p.position)));
        Assert.Equal(10, scene.HiveUsed.Count(u => u));
    }

    [Theory]
    [InlineData(12, 2)]
    [InlineData(1, 0)] // the only branch/mound is the one the animal left: it stays used
    public void MonkeysAndMeerkatsMoveToABranchOrMoundAndKeepTheUsedFlagsRight(int spots, int animal)
    {
        PlayRound("Safari2Game", "AndroidVersion");
        SceneController scene = Find<SceneController>();
        // Both animals are limited to the first spots entries. With one spot, the only spot left
        // is the one just vacated.
        scene.BranchSpawnMax = scene.MeerkatSpawnMax = spots;
        Type("set SceneController.MonkeyNo " + animal, "set SceneController.MeerkatNo " + animal,
            "call SceneController.NewMonkeySpawn", "call SceneController.NewMeerkatSpawn");

        Moved(scene.MonkeyTransform[animal], scene.BranchSpawnTransform, scene.MonkeyPrevBranchNo[animal], scene.MonkeyBranchUsed, animal);
        Moved(scene.MeerkatTransform[animal], scene.MeerkatSpawnTransform, scene.MeerkatPrevMoundNo[animal], scene.MeerkatMoundUsed, animal);
    }

    /// <summary>
    /// Checks that the animal stands on its new spot and that the spot is marked used. The spot it
    /// left, which the caller passes as the animal's number, is cleared only when it differs from
    /// the new one.
    /// </summary>
    static void Moved(Transform animal, Transform[] spots, int now, bool[] used, int before)
    {
        Assert.Equal(spots[now].position, animal.position);
        Assert.True(used[now]);
        Assert.Equal(now == before, used[before]);
    }

    [Fact]
    public void TheDayStartsAtTheScenesHourRunsDuringARoundAndResetsInTheMenu()
    {
        Start("Dino2Game", "AndroidVersion");
        Frames(300);
        DayNight day = Find<DayNight>();
        // In the menu the clock holds at the scene's 8 o'clock, the game is paused and the fog
        // ends at 100.
        Assert.Equal(8f, day.timeInHours);
        Assert.True(Find<SceneController>().GamePaused);
        Assert.Equal(100f, RenderSettings.fogEndDistance);

        Type("call MenuMainLoop.PlayClicked", "frames 900");
        Assert.InRange(day.timeInHours, 8.45f, 8.55f); // a day lasts 24 minutes: 30 s is half an hour

        // Pausing freezes the clock: 300 more frames leave it in the same range.
        Type("set SceneController.GamePaused true", "frames 300");
        Assert.InRange(day.timeInHours, 8.45f, 8.55f);

        Type("call NGUIMessages.HomeClicked", "frames 30");
        // Going home resets the clock to 6 and disables DayNight.
        Assert.Equal(6f, day.timeInHours);
        Assert.False(day.enabled);
    }

    [Fact]
    public void ATimeOfDayWindowBlendsTheFogOverItsHours()
    {
        PlayRound("IceAgeGame", "AndroidVersion");
        DayNight day = Find<DayNight>();
        // The window starts at 23.5 and lasts one hour, so it wraps past midnight into hour 0.
        // Half an hour in, the blend is halfway, and the fog end must lie within 5 of 200.
        day.timeOfDayTransitions[5] = new TimeOfDayTransition { enabled = true, startHour = 23.5f, durationInHours = 1f, fogEnd = 300f };
        day.timeInHours = 23.5f;
        Frames(900); // half an hour, across midnight
        Assert.InRange(RenderSettings.fogEndDistance, 195f, 205f);
    }

    [Theory]
    [InlineData("IceAgeGame", "Amazon AFTN", "", 0, "_V_T2M_Splat3", "SceneTextures/T_SnowUVMali", 3f)]
    [InlineData("Safari4x4Game", "", "Mali-400 MP", 3, "_V_T2M_Splat1", "SceneTextures/T_SafariGroundUVMali", 0.75f)]
    [InlineData("IceAgeGame", "Amazon AFTNX", "Mali-400 MP5", 0, "_V_T2M_Splat3", null, null)]
    public void LowEndDevicesGetTheTitlesLighterTerrain(string title, string model, string gpu, int material, string splat, string texture, float? uvScale)
    {
        // The device fields are set before Start so the title reads them while loading. The
        // finally block resets them even if Start throws.
        SystemInfo.deviceModel = model;
        SystemInfo.graphicsDeviceName = gpu;
        try
        {
            Start(title, "AndroidVersion");
            Frames(300);
        }
        finally
        {
            SystemInfo.deviceModel = SystemInfo.graphicsDeviceName = "";
        }
        // Reads the chosen terrain material's property table. A missing key gives null, so the
        // third case expects neither a texture nor a UV scale.
        var terrain = (IDictionary<string, object>)Commands.Show("Scenery.TerrainMaterial[" + material + "].properties");
        Assert.Equal(texture, terrain.TryGetValue(splat, out object t) ? ((Texture)t).name : null);
        Assert.Equal(uvScale, terrain.TryGetValue("_V_T2M_Splat1_uvScale", out object s) ? (float?)s : null);
    }

    [Fact]
    public void TheMenuKeepsTheWeaponHolstered()
    {
        Start("TrophyHuntGame", "AndroidVersion");
        // UnHolsterGun is ignored in the menu, and after Play the same call draws the gun.
        Type("frames 300", "call WeaponStateController.UnHolsterGun", "frames 1");
        WeaponStateController weapon = Find<WeaponStateController>();
        Assert.False(weapon.gunOn);
        Assert.False(weapon.GunObj.activeSelf);

        Type("call MenuMainLoop.PlayClicked", "frames 30", "call WeaponStateController.UnHolsterGun", "frames 1");
        Assert.True(weapon.gunOn);
    }
}
