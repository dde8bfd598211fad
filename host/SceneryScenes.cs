// The scene table's scenery: the lightmapped plants and trees (each master with its baked tile, and
// its copies), and the game scene's lightmapped groups, small scenery scripts and their objects.
using UnityEngine;

public static partial class Scenes
{
    /// <summary>Master and copy tags in pairs, as LightmapPlants looks them up.</summary>
    static readonly string[] PlantTags = (
        "BanaPlantAMasterLod0 BanaLod0 BanaPlantAMasterLod1 BanaLod1 BanaPlantAMasterLod2 BanaLod2 " +
        "BanaPlantBMasterLod0 BanaBLod0 BanaPlantBMasterLod1 BanaBLod1 BanaPlantBMasterLod2 BanaBLod2 " +
        "SmallPalm_AMasterLod0 SmallPalm_ALod0 SmallPalm_AMasterLod1 SmallPalm_ALod1 " +
        "SmallPalm_AMasterLod2 SmallPalm_ALod2 SmallPalm_BMasterLod0 SmallPalm_BLod0 " +
        "SmallPalm_BMasterLod1 SmallPalm_BLod1 SmallPalm_BMasterLod2 SmallPalm_BLod2 " +
        "BananaPlant_SmallMasterLod0 BananaPlant_SmallLod0 BananaPlant_SmallMasterLod1 BananaPlant_SmallLod1 " +
        "BananaPlant_SmallMasterLod2 BananaPlant_SmallLod2 " +
        "BirdOfParadise_AMasterLod0 BirdOfParadise_ALod0 BirdOfParadise_AMasterLod1 BirdOfParadise_ALod1 " +
        "BirdOfParadise_AMasterLod2 BirdOfParadise_ALod2 BirdOfParadise_BMasterLod0 BirdOfParadise_BLod0 " +
        "BirdOfParadise_BMasterLod1 BirdOfParadise_BLod1 BirdOfParadise_BMasterLod2 BirdOfParadise_BLod2 " +
        "Frecynetia_AMasterLod0 Frecynetia_ALod0 Frecynetia_AMasterLod1 Frecynetia_ALod1 " +
        "Frecynetia_AMasterLod2 Frecynetia_ALod2 Frecynetia_BMasterLod0 Frecynetia_BLod0 " +
        "Frecynetia_BMasterLod1 Frecynetia_BLod1 Frecynetia_BMasterLod2 Frecynetia_BLod2 " +
        "GroundCover_AMasterLod0 GroundCover_ALod0 GroundCover_AMasterLod1 GroundCover_ALod1 " +
        "GroundCover_BMasterLod0 GroundCover_BLod0 GroundCover_BMasterLod1 GroundCover_BLod1 " +
        "GroundCover_CMasterLod0 GroundCover_CLod0 GroundCover_CMasterLod1 GroundCover_CLod1 " +
        "Konahuahnui_AMasterLod0 Konahuahnui_ALod0 Konahuahnui_AMasterLod1 Konahuahnui_ALod1 " +
        "Konahuahnui_AMasterLod2 Konahuahnui_ALod2 Konahuahnui_BMasterLod0 Konahuahnui_BLod0 " +
        "Konahuahnui_BMasterLod1 Konahuahnui_BLod1 Konahuahnui_BMasterLod2 Konahuahnui_BLod2 " +
        "MediumBush_AMasterLod0 MediumBush_ALod0 MediumBush_AMasterLod1 MediumBush_ALod1 " +
        "MediumBush_AMasterLod2 MediumBush_ALod2 MediumBush_BMasterLod0 MediumBush_BLod0 " +
        "MediumBush_BMasterLod1 MediumBush_BLod1 MediumBush_BMasterLod2 MediumBush_BLod2 " +
        "Sanchezia_AMasterLod0 Sanchezia_ALod0 Sanchezia_AMasterLod1 Sanchezia_ALod1 " +
        "Sanchezia_AMasterLod2 Sanchezia_ALod2 Sanchezia_BMasterLod0 Sanchezia_BLod0 " +
        "Sanchezia_BMasterLod1 Sanchezia_BLod1 Sanchezia_BMasterLod2 Sanchezia_BLod2").Split(' ');

    /// <summary>Master and copy tags in pairs, as LightmapTrees looks them up.</summary>
    static readonly string[] TreeTags = (
        "AvacadoTree_A_MasterLod0 AvacadoTree_A_LOD0 AvacadoTree_A_MasterLod1 AvacadoTree_A_LOD1 " +
        "AvacadoTree_B_MasterLod0 AvacadoTree_B_LOD0 AvacadoTree_B_MasterLod1 AvacadoTree_B_LOD1 " +
        "AvacadoTree_C_MasterLod0 AvacadoTree_C_LOD0 AvacadoTree_C_MasterLod1 AvacadoTree_C_LOD1 " +
        "BabyTree_AMasterLod0 BabyTree_ALod0 BabyTree_AMasterLod1 BabyTree_ALod1 " +
        "BabyTree_AMasterLod2 BabyTree_ALod2 BabyTree_BMasterLod0 BabyTree_BLod0 " +
        "BabyTree_BMasterLod1 BabyTree_BLod1 BabyTree_BMasterLod2 BabyTree_BLod2 " +
        "Bamboo_ClusterMasterLod0 Bamboo_ClusterLod0 Bamboo_ClusterMasterLod1 Bamboo_ClusterLod1 " +
        "Bamboo_ClusterMasterLod2 Bamboo_ClusterLod2 Canopy_AMasterLod0 Canopy_ALod0 " +
        "Canopy_AMasterLod1 Canopy_ALod1 CoconutPalm_AMasterLod0 CoconutPalm_ALOD0 " +
        "CoconutPalm_AMasterLod1 CoconutPalm_ALOD1 CoconutPalm_AMasterLod2 CoconutPalm_ALOD2 " +
        "CoconutPalm_BMasterLod0 CoconutPalm_BLOD0 CoconutPalm_BMasterLod1 CoconutPalm_BLOD1 " +
        "CoconutPalm_BMasterLod2 CoconutPalm_BLOD2 CoconutPalm_CMasterLod0 CoconutPalm_CLOD0 " +
        "CoconutPalm_CMasterLod1 CoconutPalm_CLOD1 CoconutPalm_CMasterLod2 CoconutPalm_CLOD2 " +
        "CoconutPalmSkinnyMasterLod0 CoconutPalmSkinnyLOD0 CoconutPalmSkinnyMasterLod1 CoconutPalmSkinnyLOD1 " +
        "CoconutPalmSkinnyMasterLod2 CoconutPalmSkinnyLOD2 QuercusTree_B_MasterLod0 QuercusTree_B_LOD0 " +
        "QuercusTree_B_MasterLod1 QuercusTree_B_LOD1 QuercusTree_C_MasterLod0 QuercusTree_C_LOD0 " +
        "QuercusTree_C_MasterLod1 QuercusTree_C_LOD1 QuercusTree_D_MasterLod0 QuercusTree_D_LOD0 " +
        "QuercusTree_D_MasterLod1 QuercusTree_D_LOD1").Split(' ');

    /// <summary>A trees scene: its own LightmapTrees (one a scene), with the masters or the copies.</summary>
    static void Trees(bool masters, bool copies)
    {
        // The script's object is tagged LightmappingTrees and is built before the scenery it
        // lights.
        Obj("LightmapTrees", "LightmappingTrees", typeof(LightmapTrees));
        Lightmapped(TreeTags, masters, copies);
    }

    /// <summary>Lightmapped scenery from a tag table: each master named by its tag with its own
    /// baked tile (index n, a quarter-size tile), and one unbaked copy for each copy tag.</summary>
    static void Lightmapped(string[] tags, bool masters, bool copies)
    {
        // The table holds master/copy pairs, so i steps by 2 and tags[i + 1] is the copy of
        // tags[i]. An odd-length table would make the last tags[i + 1] throw.
        for (int i = 0; i < tags.Length; i += 2)
        {
            // Each master gets the lightmap index of its pair number. For example, the third pair
            // (i = 4) gets index 2 and tile offset (0.5, 0).
            if (masters) Baked(Lit(tags[i], tags[i], null), i / 2);
            // Copies get a renderer and a tag, but no lightmap index or scale-offset.
            if (copies) Lit(tags[i + 1], tags[i + 1], null);
        }
    }

    /// <summary>A scene object with a renderer, named and tagged, under a parent or at the root.</summary>
    static Renderer Lit(string name, string tag, Transform parent)
    {
        // A null tag leaves the object's default tag, and Obj adds the Renderer component.
        GameObject g = Obj(name, tag, typeof(Renderer));
        // A null parent keeps the object at the scene root.
        g.transform.parent = parent;
        return g.GetComponent<Renderer>();
    }

    /// <summary>Gives a renderer the baked lightmap tile n (a quarter-size tile of lightmap n).</summary>
    static GameObject Baked(Renderer r, int n)
    {
        // The lightmap index and the tile position both come from n.
        r.lightmapIndex = n;
        // The scale is 0.25 on both axes. The X offset is column n % 4 and the Y offset is row n /
        // 4 % 4, each times 0.25. Example: n = 6 gives (0.5, 0.25); n = 17 gives column 1, row 0,
        // because rows wrap after 16.
        r.lightmapScaleOffset = new Vector4(0.25f, 0.25f, n % 4 * 0.25f, n / 4 % 4 * 0.25f);
        // Returning the GameObject lets callers store it straight away, as GameScenery does with
        // MasterShackBrokenObj.
        return r.gameObject;
    }

    /// <summary>Inactive copies under one tag (broken pieces shown when something collapses).</summary>
    static GameObject[] Hidden(string tag, int count)
    {
        GameObject[] all = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            // Names get " 0", " 1" and so on, but all share one tag, so a lookup by tag finds the
            // whole set.
            all[i] = Lit(tag + " " + i, tag, null).gameObject;
            // Each copy is deactivated as soon as it is made, so the whole set starts hidden.
            all[i].SetActive(false);
        }
        return all;
    }

    /// <summary>The game scene's scenery: what ScenearyItems lights at its start, and the objects
    /// carrying the small scenery scripts.</summary>
    static void GameScenery()
    {
        // Each entry is "name count": a parent with that name and tag, one baked Master child, and
        // count − 1 plain Piece children. Example: "Boulder_AMaster 4" gives Master plus Piece1 to
        // Piece3.
        foreach (string group in new[] { "RockFaceSmushedMaster 3", "Roots_MasterLOD0 3", "Boulder_AMaster 4", "Boulder_BMaster 4", "Boulder_CMaster 4" })
        {
            string[] g = group.Split(' ');
            Transform parent = Obj(g[0], g[0]).transform;
            // All five groups' masters share lightmap index and tile 5, so their Master renderers
            // read the same tile.
            Baked(Lit("Master", null, parent), 5);
            for (int i = 1; i < int.Parse(g[1]); i++) Lit("Piece" + i, null, parent);
        }
        // Game builds the object tagged ScenearyItems before calling GameScenery. Without it,
        // FindWithTag returns null and this line throws.
        ScenearyItems items = GameObject.FindWithTag("ScenearyItems").GetComponent<ScenearyItems>();
        // The broken shack master takes tile 6 and is stored on ScenearyItems, with seven hidden
        // copies.
        items.MasterShackBrokenObj = Baked(Lit("Metal_Shack_A_BrokenMaster", "Metal_Shack_A_BrokenMaster", null), 6);
        items.ShacksBrokenObjs = Hidden("Metal_Shack_A_Broken", 7);
        // The broken tent master takes tile 7 but is not stored on ScenearyItems. Only its
        // thirteen hidden copies are.
        Baked(Lit("BrokenTentMaster", "BrokenTentMaster", null), 7);
        items.TentsBrokenObjs = Hidden("BrokenTent", 13);

        // Game put RainScript and Rain on the same Rain object, so the sibling lookup finds the
        // rain script.
        Rain rain = GameObject.Find("Rain").GetComponent<Rain>();
        rain.RainScript = rain.GetComponent<DigitalRuby.RainMaker.RainScript>();
        // Showers come in the game; the snow the bike turns on near the snow area holds them off.
        rain.RainAvailable = true;
        // One Snow object is shared by Rain.SnowObj and the BikeMain on the object named Bike.
        // Bike must therefore be built before this line.
        rain.SnowObj = GameObject.Find("Bike").GetComponent<BikeMain>().SnowObj = new GameObject("Snow");
        // Snow starts inactive, so it does not hold off showers at the start.
        rain.SnowObj.SetActive(false);
        // Each small scenery script gets its own untagged object named after the script.
        Obj("StillAnimationFrame", null, typeof(StillAnimationFrame));
        Obj("Book", null, typeof(Book));
        Obj("CampFire", null, typeof(CampFire));
        GameObject canyonAnimals = new GameObject("CanyonAnimals");
        // CanyonRun and CanyonRunOff each carry a Collider and point their AnimalsObj at the same
        // CanyonAnimals object.
        Obj("CanyonRun", null, typeof(Collider), typeof(CanyonRun)).GetComponent<CanyonRun>().AnimalsObj = canyonAnimals;
        Obj("CanyonRunOff", null, typeof(Collider), typeof(CanyonRunOff)).GetComponent<CanyonRunOff>().AnimalsObj = canyonAnimals;
        Obj("CombineStatic", null, typeof(CombineStatic));
        DeleteMe deleteMe = Obj("DeleteMe", null, typeof(DeleteMe)).GetComponent<DeleteMe>();
        // DestoryObjects exists but starts inactive.
        deleteMe.DestoryObjects = new GameObject("DestoryObjects");
        deleteMe.DestoryObjects.SetActive(false);
        // TimeToWait is set to 5.
        Obj("DisableObJectAfterTime", null, typeof(DisableObJectAfterTime)).GetComponent<DisableObJectAfterTime>().TimeToWait = 5f;
        Obj("IceAgeIslandMainLoop", null, typeof(IceAgeIslandMainLoop));
        IslandJoin join = Obj("IslandJoin", null, typeof(IslandJoin)).GetComponent<IslandJoin>();
        // IslandJoin gets index 2, a 0.5 tile and an X offset of 0.5. ShareLightmap below gets
        // index 3, a 0.5 tile and a Y offset of 0.5.
        join.IndexNo = 2;
        join.TileX = join.TileY = join.OffSetX = 0.5f;
        ShareLightmap share = Obj("ShareLightmap", null, typeof(ShareLightmap)).GetComponent<ShareLightmap>();
        share.IndexNo = 3;
        share.TileX = share.TileY = share.OffSetY = 0.5f;
        Obj("ScracthPicture", null, typeof(ScracthPicture));
        Obj("ScratchTouch", null, typeof(ScratchTouch));
        // The inspector object gets a fixed position rather than the origin.
        Obj("SizeInspector", null, typeof(SizeInspector)).transform.position = new Vector3(1f, 0.41421356f, 0f);
        Obj("SkyCamera", null, typeof(Camera), typeof(SkyCameraInspector));
        SmoothLookAt look = Obj("SmoothLookAt", null, typeof(Renderer), typeof(SmoothLookAt)).GetComponent<SmoothLookAt>();
        // The look target is a separate object 10 units along +X.
        look.target = new GameObject("LookTarget").transform;
        look.target.position = new Vector3(10f, 0f, 0f);
        GameObject glow = Obj("SunriseGlow", null, typeof(SunriseGlowInspector));
        // The glow is parented to a Sky object first. transform.position is in world space, so the
        // glow ends at the given point wherever Sky sits.
        glow.transform.parent = new GameObject("Sky").transform;
        glow.transform.position = new Vector3(96.5926f, 25.8819f, 0f);
        Obj("TutorialZombies", null, typeof(TutorialZombies));
        TweenScale tween = Obj("TweenScale", null, typeof(SpriteRenderer), typeof(TweenScale)).GetComponent<TweenScale>();
        // TweenScale is wired to the SpriteRenderer on its own object. It is given scales from 1
        // to 1.5, speed 1 and StartWait 2.
        tween.OurSpriteRenderer = tween.GetComponent<SpriteRenderer>();
        tween.Speed = 1f;
        tween.StartScale = 1f;
        tween.EndScale = 1.5f;
        tween.StartWait = 2f;
    }
}
