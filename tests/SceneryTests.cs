/*
 * Loads a title and checks the small scenery behaviours. Copied trees, shacks and boulders must
 * reuse their master's lightmap tile, still poses must freeze a flagged clip, and the rain shower
 * must follow a rising and falling curve. Sky glow and size, look-at turns, fades and several
 * trigger, message and touch handlers are checked as well. Witness is added to live objects at run
 * time to record the messages and render state they receive, so a test can assert on what arrived
 * and in which order.
 */
using System.Collections.Generic;
using System.Linq;
using DigitalRuby.RainMaker;
using UnityEngine;
using Xunit;

/// <summary>Records what reaches its object: the canyon animals' messages, the render state its camera sees.</summary>
public class Witness : MonoBehaviour
{
    /// <summary>
    /// Entries are appended in arrival order, and tests compare whole lists, so both the order and
    /// the count matter.
    /// </summary>
    public readonly List<string> Seen = new List<string>();

    void CanyonOn(int speed) { Seen.Add("CanyonOn " + speed); }

    void CanyonOff(int speed) { Seen.Add("CanyonOff " + speed); }

    /// <summary>
    /// Unity calls OnPreRender only on a script that sits beside a camera. This records fog and
    /// ambient light as they stand just before that camera draws.
    /// </summary>
    void OnPreRender() { Seen.Add("fog " + RenderSettings.fog + " " + RenderSettings.ambientLight); }
}

public class SceneryTests : Play
{
    static Renderer Lit(string name) { return GameObject.Find(name).GetComponent<Renderer>(); }

    /// <summary>
    /// Two renderers share a tile only when both the lightmap index and the scale-offset within
    /// that lightmap match. Either one alone is not enough.
    /// </summary>
    static void SameTile(Renderer master, Renderer copy)
    {
        Assert.Equal(master.lightmapIndex, copy.lightmapIndex);
        Assert.Equal(master.lightmapScaleOffset, copy.lightmapScaleOffset);
    }

    [Fact]
    public void CopiesShareTheirMastersLightmapTile()
    {
        Start("IceAgeGame", "AndroidVersion");
        Frames(300);

        SameTile(Lit("AvacadoTree_C_MasterLod1"), Lit("AvacadoTree_C_LOD1"));
        SameTile(Lit("QuercusTree_D_MasterLod1"), Lit("QuercusTree_D_LOD1"));
        // The LOD1 copy must follow the LOD1 master, not the LOD0 one, whose lightmap index
        // differs.
        Assert.NotEqual(Lit("AvacadoTree_C_MasterLod0").lightmapIndex, Lit("AvacadoTree_C_LOD1").lightmapIndex);
        // No object tagged LightmappingTrees may remain once the scenery has loaded.
        Assert.Null(GameObject.FindWithTag("LightmappingTrees"));
        SameTile(Lit("BanaPlantBMasterLod1"), Lit("BanaBLod1"));
        ScenearyItems items = Find<ScenearyItems>();
        SameTile(items.MasterShackBrokenObj.GetComponent<Renderer>(), items.ShacksBrokenObjs[6].GetComponent<Renderer>());
        // Both broken shacks must stay hidden even though the copy has still taken the master's
        // tile.
        Assert.False(items.MasterShackBrokenObj.activeSelf || items.ShacksBrokenObjs[6].activeSelf);
        SameTile(GameObject.Find("Boulder_CMaster").transform.GetChild(0).GetComponent<Renderer>(), GameObject.Find("Boulder_CMaster").transform.GetChild(3).GetComponent<Renderer>());
        Assert.Equal(new Vector4(0.5f, 0.5f, 0.5f, 0f), Find<IslandJoin>().OurRenderer[15].lightmapScaleOffset);
        Assert.Equal(3, Find<ShareLightmap>().OurRenderer[0].lightmapIndex);
    }

    [Theory]
    [InlineData("Pterdactyl", "Flap", "PteradactylFlap")]
    [InlineData("Human", "HumanSteerRight", "HumanSteerRight")]
    public void StillPoseDefaultsAndPinsTheFlaggedClip(string creature, string state, string clip)
    {
        Start("IceAgeGame", "AndroidVersion");
        Type("spawn Still StillAnimationFrame", "set Still.StillAnimationFrame." + creature + " true",
            "set Still.StillAnimationFrame." + state + " true", "set Still.StillAnimationFrame.FreezeFrame true", "frames 10");
        StillAnimationFrame still = GameObject.Find("Still").GetComponent<StillAnimationFrame>();

        // FreezeFrame without a frame number falls back to 1.1. The pinned clip is held at that
        // time with speed 0, so it never advances.
        Assert.Equal(1.1f, still.FreezeFrameNo);
        Assert.True(still.OurAnimation.IsPlaying(clip));
        Assert.Equal(1.1f, still.OurAnimation[clip].time, 4);
        Assert.Equal(0f, still.OurAnimation[clip].speed);
    }

    [Fact]
    public void ShowerComesInARoundRisesToItsPeakHoldsAndStops()
    {
        // The fixed seed makes the shower's start and shape the same on every run.
        Random.InitState(35);
        PlayRound("Safari2Game", "AndroidVersion");
        Rain rain = Find<Rain>();
        List<float> shower = new List<float>();
        bool held = false;
        // Waits up to 3000 frames for rain to begin, then samples the intensity every frame until
        // it stops, for at most 9000 frames. If RainMiddle was true on any sampled frame, the hold
        // phase was reached.
        for (int i = 0; i < 3000 && !rain.Raining; i++) Frames(1);
        for (int i = 0; i < 9000 && rain.Raining; i++)
        {
            Frames(1);
            shower.Add(rain.RainScript.RainIntensity);
            held |= rain.RainMiddle;
        }

        // IndexOf returns the first maximum, so a flat peak falls on the descending side, where
        // equal neighbours still pass the >= check.
        int top = shower.IndexOf(shower.Max());
        Assert.True(held && shower[top] >= rain.RainHighLimit && shower[top] <= 1f);
        // Compares each sample with the next one up to the peak. For [0, .2, .5, .5, .3, 0] the
        // peak index is 2, so the rising pairs are (0,.2) and (.2,.5), and the falling pairs run
        // from index 2: (.5,.5), (.5,.3), (.3,0).
        Assert.True(shower.Take(top).Zip(shower.Skip(1).Take(top), (a, b) => a <= b).All(x => x));
        Assert.True(shower.Skip(top).Zip(shower.Skip(top + 1), (a, b) => a >= b).All(x => x));
        Assert.Equal(0f, shower.Last());
        Assert.False(rain.Raining);
    }

    [Fact]
    public void SkyGlowAndSizeFollowTheSky()
    {
        Start("IceAgeGame", "AndroidVersion");
        Frames(130);
        // The witness is added after 130 frames, and Single demands exactly one recorded render.
        // That render must see fog off and white ambient light, even though fog was just switched
        // on, while the scene settings afterwards hold fog on and the inspector's ambient colour.
        Witness seen = GameObject.Find("SkyCamera").AddComponent<Witness>();
        Type("set RenderSettings.fog true", "frames 1");

        Assert.Equal("fog False RGBA(1.000, 1.000, 1.000, 1.000)", seen.Seen.Single());
        Assert.True(RenderSettings.fog);
        Assert.Equal(Commands.Show("SkyCameraInspector._ambientLight"), RenderSettings.ambientLight);
        Assert.NotEqual(Color.white, RenderSettings.ambientLight);
        Assert.Equal(0.125f, Find<SunriseGlowInspector>().GlowRenderer.material.GetColor("_TintColor").a, 3);
        Assert.Equal(15f, Find<SizeInspector>().transform.localScale.x, 3);
    }

    [Fact]
    public void LookAtTurnsAndFadesShowAndHide()
    {
        Start("IceAgeGame", "AndroidVersion");
        Frames(124);
        TweenScale tween = Find<TweenScale>();
        // At frame 124 the sprite is still hidden at scale 20. Sixty frames later it must be shown
        // and shrunk to between 1 and 1.5.
        Assert.False(tween.OurSpriteRenderer.enabled);
        Assert.Equal(20f, tween.transform.localScale.x);
        Frames(60);

        Assert.True(tween.OurSpriteRenderer.enabled);
        Assert.InRange(tween.transform.localScale.x, 1f, 1.5f);
        Assert.Equal(90f, Find<SmoothLookAt>().OurTransform.eulerAngles.y, 1);
        Assert.True(Find<DisableObJectAfterTime>().gameObject.activeSelf);
        Frames(100);
        // After another 100 frames the object has switched itself off.
        Assert.False(Find<DisableObJectAfterTime>().gameObject.activeSelf);
    }

    [Fact]
    public void SmallSceneryBehaviours()
    {
        Start("IceAgeGame", "AndroidVersion");
        Frames(130);
        // The walker's collider must set off nothing. Only the jeep's enter and leave messages
        // reach the animals, with their speeds, in that order.
        Witness animals = Find<CanyonRun>().AnimalsObj.AddComponent<Witness>();
        Type("spawn JeepTrigger JeepCanyon Collider", "spawn Walker Player Collider", "call CanyonRun.OnTriggerEnter Walker",
            "call CanyonRun.OnTriggerEnter JeepCanyon", "call Book.PuzzleBook", "send DeleteMe TreeUpdate",
            "call CanyonRunOff.OnTriggerEnter JeepCanyon", "call IceAgeIslandMainLoop.TutorialOn", "call ScratchTouch.SctachTouched", "frames 1");

        Assert.Equal(new[] { "CanyonOn 109", "CanyonOff 400" }, animals.Seen);
        Assert.True(Find<Book>().BookAni.IsPlaying("BookPuzzle"));
        // CombineStatic must have handed its object to static batching.
        Assert.Contains(Find<CombineStatic>().OurObj, StaticBatchingUtility.Combined);
        Assert.True(Find<DeleteMe>().DestoryObjects.activeSelf);
        Assert.False(Find<IceAgeIslandMainLoop>().WaterfallObj.activeSelf);
        Assert.False(Find<ScratchTouch>().gameObject.activeSelf);
    }
}
