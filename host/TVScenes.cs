// The scene values of the pause map and the TV remote screens: the map's links to the ranger and
// vehicles (the animals it finds by tag and name), and the menu controls the TV screens share.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>The game scene's map: markers follow the ranger and the vehicles; the animal fields
    /// and area parents stay empty, for MapUpdatePositions finds them in the Animals scenes. The
    /// messages sit on the HUD canvas, so they read no pause input in the menu. The remote's item
    /// bar starts with its second group's bounds (slots 7 to 9).</summary>
    static void PauseMapAndRemote()
    {
        foreach (FieldInfo f in typeof(NGUIMessages).GetFields())
            if (f.FieldType == typeof(Transform) && f.Name.StartsWith("Map") && !f.Name.StartsWith("MapGC") || f.Name.StartsWith("Game") && f.Name.EndsWith("Obj"))
                Inspector.LeftEmpty.Add("NGUIMessages." + f.Name);
        NGUIMessages map = GameObject.Find("NGUIMessages").GetComponent<NGUIMessages>();
        MainLoop round = GameObject.Find("MainLoop").GetComponent<MainLoop>();
        if (round.CanvasGUIObj == null) round.CanvasGUIObj = new GameObject("MainLoop.CanvasGUIObj");
        map.transform.parent = round.CanvasGUIObj.transform;
        Transform ranger = GameObject.Find("Ranger").transform, bike = GameObject.Find("Bike").transform;
        map.MapRangerTransform = map.MapAssassinTransform = ranger;
        map.MapJeepTransform = GameObject.Find("Jeep").transform;
        map.MapBikeTransform = map.MapSkidooTransform = bike;
        map.MapHorseTransform = GameObject.Find("Horse").transform;
        map.MapBoatTransform = GameObject.Find("RiverBoat").transform;
        map.MapAircraftTransform = new GameObject("Aircraft").transform;
        map.GameCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
        TVControlsGame remote = GameObject.Find("TVControlsGame").GetComponent<TVControlsGame>();
        remote.SecondMinNo = 7;
        remote.SecondMaxNo = 9;
    }

    /// <summary>The menu scene: the TV screens drive the menu's own language dropdown and
    /// sensitivity slider, and the music and lowest toggles, whose changes go to the menu's main
    /// loop (the lowest one starts off); the sunga shop's packs sit as far apart as the upgrades.</summary>
    static void TVMenu()
    {
        TVControls tv = GameObject.Find("TVControls").GetComponent<TVControls>();
        LanguageChange language = GameObject.Find("LanguageChange").GetComponent<LanguageChange>();
        MenuMainLoop menu = GameObject.FindWithTag("MenuMainLoop").GetComponent<MenuMainLoop>();
        tv.MenuLangaugeDropdown = language.myDropdown ?? (language.myDropdown = new GameObject("LanguageDropdown").AddComponent<Dropdown>());
        tv.SungaScrollAmount = 72f;
        tv.ControlsSensitivitySlider = menu.SensitivitySliderUI ?? (menu.SensitivitySliderUI = new GameObject("SensitivitySlider").AddComponent<Slider>());
        (tv.GfxMusicToggle = new GameObject("GfxMusicToggle").AddComponent<Toggle>()).onValueChanged.AddListener(menu.MusicChanged);
        (tv.GfxLowestToggle = new GameObject("GfxLowestToggle").AddComponent<Toggle>()).isOn = false;
        tv.GfxLowestToggle.onValueChanged.AddListener(menu.LowestChanged);
    }
}
