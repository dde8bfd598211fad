// The game scene's world data: the animals' spawn points, hives, branches and mounds laid out
// around the ranger, and the start of the day.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>Places the SceneController's points as the scene holds them and sets the day's start.</summary>
    static void World()
    {
        SceneController scene = GameObject.Find("SceneController").GetComponent<SceneController>();
        scene.RangerTransform = GameObject.Find("Ranger").transform;
        scene.DinoSpawnTransform = Points("DinoSpawn", 130, 32f);
        scene.SafariSpawnTransform = Points("SafariSpawn", 130, 32f);
        scene.HumanSpawnTransform = Points("HumanSpawn", 130, 32f);
        scene.Safari4x4SpawnTransform = Points("Safari4x4Spawn", 130, 48f);
        scene.DinoLocalSpawnMax = scene.SafariLocalSpawnMax = scene.HumanSpawnMax = scene.SafariSpawnMax = 130;
        scene.HiveSpawnTransform = Points("HiveSpawn", 20, 40f);
        scene.HiveSpawnMax = 20;
        scene.HivesTransform = Points("Hive", 10, 0f);
        scene.BranchSpawnTransform = Points("Branch", 12, 24f);
        scene.BranchSpawnMax = 12;
        scene.MeerkatSpawnTransform = Points("Mound", 12, 24f);
        scene.MeerkatSpawnMax = 12;
        // Four monkeys sit on branches 0..3 and four meerkats on mounds 0..3.
        scene.MonkeyTransform = Points("Monkey", 4, 24f);
        scene.MeerkatTransform = Points("Meerkat", 4, 24f);
        scene.MonkeyPrevBranchNo = new[] { 0, 1, 2, 3 };
        scene.MeerkatPrevMoundNo = new[] { 0, 1, 2, 3 };
        scene.MonkeyBranchUsed = new bool[12];
        scene.MeerkatMoundUsed = new bool[12];
        for (int i = 0; i < 4; i++) scene.MonkeyBranchUsed[i] = scene.MeerkatMoundUsed[i] = true;

        // The scene opens paused in the menu, at eight in the morning.
        SetDayNight day = GameObject.Find("DayNight").GetComponent<SetDayNight>();
        day.DayNightHrsTime = 8f;
        day.isPaused = true;
    }

    /// <summary>Points named Name0.., in rows of 13 centred on the ranger's start, spacing apart.</summary>
    static Transform[] Points(string name, int count, float spacing)
    {
        Transform parent = new GameObject(name + "s").transform;
        Transform[] points = new Transform[count];
        for (int i = 0; i < count; i++)
        {
            points[i] = new GameObject(name + i).transform;
            points[i].parent = parent;
            points[i].position = new Vector3((i % 13 - 6) * spacing, 0f, (i / 13 - 5) * spacing);
        }
        return points;
    }
}
