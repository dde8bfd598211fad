// The start program's scene table: the loader scene it builds from the start flags, and one
// builder per scene name that LoadMainLoop loads.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using DigitalRuby.RainMaker;

public static partial class Scenes
{
    /// <summary>Flags that only a test may set: the start program refuses them (purchase rule).</summary>
    public static readonly string[] TestOnlyFlags = { "AllUnlockedVersion", "AmazonUnderVersion" };

    /// <summary>Resets the engine, registers the scene table and builds the loader scene.</summary>
    public static LoadMainLoop Boot(IEnumerable<string> flags)
    {
        // The order is fixed: the engine and ad networks are reset first. Every static field of
        // the game's assembly is then cleared, keeping constants and readonly fields; SetValue
        // with null leaves a value-type field at its default. After that come the store platform,
        // the fill hook, the Resources folder types, the scene table and, last, the loader scene.
        EngineLoop.Reset();
        ResetAdNetworks();
        // A boot is a fresh launch: the game's static fields start empty.
        foreach (Type type in typeof(LoadMainLoop).Assembly.GetTypes())
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, null);
        // This runs after the clearing above, so any static state it sets is not wiped.
        StorePlatform(flags);
        // The fill hook is set before any scene is built, so every scene's scripts go through
        // Inspector.Fill.
        EngineLoop.FillFields = Inspector.Fill;
        // Maps a Resources folder name to the asset type loaded from it.
        Resources.FolderTypes["PlayerMesh"] = typeof(Mesh);
        Resources.FolderTypes["Materials"] = typeof(Material);
        Register();
        LoadMainLoop loader = null;
        // BuildScene takes an action, so the loader is captured in a closure. Boot returns
        // whatever the action assigned, which is null if it has not run by then.
        EngineLoop.BuildScene(() => loader = Loader(flags));
        return loader;
    }

    static LoadMainLoop Loader(IEnumerable<string> flags)
    {
        GameObject obj = new GameObject("LoadMainLoop");
        // MenuMainLoop.Awake finds the loader through this tag to copy the version flags.
        obj.tag = "LoadingMainLoop";
        LoadMainLoop loader = obj.AddComponent<LoadMainLoop>();
        foreach (string flag in flags)
        {
            // A flag must name a public bool instance field of LoadMainLoop, matched
            // case-sensitively. Flags can only switch fields on.
            FieldInfo field = typeof(LoadMainLoop).GetField(flag, BindingFlags.Public | BindingFlags.Instance);
            // Unknown names and non-bool fields are printed and skipped rather than treated as
            // errors.
            if (field != null && field.FieldType == typeof(bool)) field.SetValue(loader, true);
            else Console.WriteLine("unknown flag: " + flag);
        }

        // Two splash objects sit under one Splashes parent, each with a single 2-second screen.
        loader.SplashesObj = new GameObject("Splashes");
        loader.SplashObj = new GameObject[2];
        USplashScreen[] screens = new USplashScreen[2];
        for (int i = 0; i < 2; i++)
        {
            loader.SplashObj[i] = new GameObject("Splash" + i);
            loader.SplashObj[i].transform.parent = loader.SplashesObj.transform;
            screens[i] = loader.SplashObj[i].AddComponent<USplashScreen>();
            screens[i].m_SplashScreens = new[] { new USplashScreen.SplashScreen { m_time = 2f } };
        }
        // The second splash starts inactive.
        loader.SplashObj[1].SetActive(false);
        loader.USplashScreen1 = screens[0];
        loader.USplashScreen2 = screens[1];

        GameObject playFab = new GameObject("PlayFabControl");
        loader.PlayFabControl = playFab.AddComponent<PlayFabControl>();
        // The loader's PlayFabControl gets a LoadDataObj that starts inactive.
        loader.PlayFabControl.LoadDataObj = new GameObject("LoadDataObj");
        loader.PlayFabControl.LoadDataObj.SetActive(false);
        return loader;
    }

    static void Register()
    {
        // Each scene name maps to the builder run when that scene loads. The plants menu gets only
        // its LightmapPlants script, the trees menu gets the script plus masters, and each 4x4
        // name builds the same as its plain twin.
        SceneManager.Register("MainMenu - Plants", () => Obj("LightmapPlants", "LightmappingPlants", typeof(LightmapPlants)));
        SceneManager.Register("MainMenu - Trees", () => Trees(true, false));
        // For plants, the All scenes build masters and copies without a lighting script. For
        // trees, the All scenes build copies only, with the script.
        SceneManager.Register("MainMenu - All Plants", () => Lightmapped(PlantTags, true, true));
        SceneManager.Register("MainMenu - All Plants 4x4", () => Lightmapped(PlantTags, true, true));
        SceneManager.Register("MainMenu - All Trees", () => Trees(false, true));
        SceneManager.Register("MainMenu - All Trees 4x4", () => Trees(false, true));
        // "Scene" is the game plus TutorialParts, "Tutorial - 4x4" is TutorialParts alone, and
        // "Scene 4x4" is the game without it.
        SceneManager.Register("Scene", () => { Game(); Obj("TutorialParts", "TutorialParts"); });
        SceneManager.Register("Tutorial - 4x4", () => Obj("TutorialParts", "TutorialParts"));
        SceneManager.Register("Scene 4x4", Game);
        SceneManager.Register("MainMenu", Menu);
        // The safari scene and its 4x4 twin share the Safari list.
        SceneManager.Register("AnimalsSafari", () => Animals("SafariAnimals", Safari));
        SceneManager.Register("Animals4x4Safari", () => Animals("SafariAnimals", Safari));
        SceneManager.Register("AnimalsIceAge", () => Animals("IceAgeAnimals", "Bear", "Wolf", "Mammoth", "Megaloceros", "Sabertooth", "WoolyRhino", "Doedicurus", "Diatryma"));
        SceneManager.Register("AnimalsDinosaur", () => Animals("DinoAnimals", "Dilophosaurus", "TRex", "Triceratops", "Parasaurolophus", "Euoplocephalus", "Spinosaurus", "Dimetrodon"));
        // Some trophy names carry a " 0" suffix, which is part of the exact object name.
        SceneManager.Register("AnimalsTrophy", () => Animals("TrophyAnimals", "Bear 0", "Wolf 0", "Badger", "Bison", "Fox", "Mallard 0", "Moose", "Squirrel", "Stag", "WildBoar 0"));
    }

    static readonly string[] Safari = { "Elephant", "Giraffe", "Reedbuck", "Wildebeast", "Zebra", "Rhino", "Lion", "Lioness", "Lemur", "Ostrich", "Warthog", "Buffalo" };

    /// <summary>A scene object carrying scripts, named and tagged as the code looks for it.</summary>
    public static GameObject Obj(string name, string tag, params Type[] scripts)
    {
        // Every type in scripts is added as a component when the object is made. A null tag keeps
        // the default tag.
        GameObject obj = new GameObject(name, scripts);
        if (tag != null) obj.tag = tag;
        return obj;
    }

    /// <summary>The game scene: the round's main loop, the ranger, vehicles, HUD and scenery.</summary>
    static void Game()
    {
        // The order matters: ScenearyItems, Rain and Bike must exist before GameScenery, which
        // looks them up, and RoundValues runs last.
        Obj("MainLoop", null, typeof(MainLoop));
        Obj("SceneController", null, typeof(SceneController));
        Obj("NGUIMessages", null, typeof(NGUIMessages));
        Obj("GameControlScripts", null, typeof(GameControlScripts));
        Obj("TVControlsGame", null, typeof(TVControlsGame));
        // The ranger is tagged Player and the camera below is tagged MainCamera.
        Obj("Ranger", "Player", typeof(AIHumanCharacterController), typeof(WeaponStateController), typeof(Quest));
        Obj("Main Camera", "MainCamera", typeof(Camera), typeof(ShooterGameCamera), typeof(NightVisionEffect));
        Bike();
        Obj("Jeep", null, typeof(CarMain));
        Obj("RiverBoat", null, typeof(RiverBoatMain));
        Obj("Horse", null, typeof(AHorseCharacterController));
        Obj("PortalMirror", "PortalMirror", typeof(AIPortalMirror));
        Obj("ZipLine", null, typeof(AIZipLineController));
        Obj("StarBurst", null, typeof(StarBurstController));
        Obj("Ragdoll", null, typeof(RagdollInstantiator));
        Obj("FadeTweener", null, typeof(FadeTweener));
        Obj("AudioOneShot", null, typeof(AudioOneShot));
        Obj("DayNight", null, typeof(DayNight), typeof(SetDayNight));
        Obj("Scenery", null, typeof(Scenery));
        Obj("ScenearyItems", "ScenearyItems", typeof(ScenearyItems));
        Obj("Rain", null, typeof(RainScript), typeof(Rain));
        Obj("GunAimer", null, typeof(GunAimer));
        Obj("AndroidFacebookHost", null, typeof(AndroidFacebookHost));
        World();
        PauseMapAndRemote();
        GameScenery();
        RoundValues();
    }

    /// <summary>The menu scene: its main loop with the theme music first, then the menu's scripts.</summary>
    static void Menu()
    {
        // The AudioSource is added before MenuMainLoop on the same object.
        MenuMainLoop menu = Obj("MenuMainLoop - Theme Music", "MenuMainLoop", typeof(AudioSource), typeof(MenuMainLoop)).GetComponent<MenuMainLoop>();
        // The menu view keeps the ranger's weapon holstered while it shows.
        menu.GUIMenuViewObj = Obj("GUIMenuView", null, typeof(HolsterGun));
        Obj("MainMenuController", null, typeof(Animator), typeof(MainMenuController));
        Obj("LanguageChange", null, typeof(LanguageChange));
        Obj("ChooseControlSystem", null, typeof(ChooseControlSystem));
        Obj("ContentArrows", null, typeof(ContentArrows));
        TryMe tryMe = Obj("TryMe", null, typeof(TryMe)).GetComponent<TryMe>();
        // Each call switches on the listed slots in one of TryMe's bool arrays.
        Allow(tryMe.AndroidTryMe, 2, 4, 6, 7, 9, 10, 12);
        Allow(tryMe.KindleTryMe, 2, 4, 6, 7, 9, 10);
        Allow(tryMe.AmazonUnderTryMe, 4, 7, 9);
        Allow(tryMe.IOSTryMe, 2, 4, 6, 7, 9, 10, 12);
        Allow(tryMe.MacTryMe, 2, 4, 7, 9, 12);
        Obj("TVControls", null, typeof(TVControls));
        Obj("OurStoreKitEventListener", null, typeof(OurStoreKitEventListener));
        Obj("ChartboostManager", null, typeof(ChartboostManager));
        Obj("W10Ads", null, typeof(W10Ads));
        Obj("LifeStreetAds", null, typeof(LifeStreetAds));
        Obj("GameADCAdManager", null, typeof(GameADCAdManager));
        Obj("OurAds", null, typeof(OurAds));
        MenuValues();
        TVMenu();
        StoreMenu();
    }

    /// <summary>The cross-promotion slots a store allows (the titles it sells).</summary>
    static void Allow(bool[] slots, params int[] allowed)
    {
        // Slots that are not listed keep their value. The array must already exist and be at least
        // 13 long for slot 12, or this throws.
        foreach (int slot in allowed) slots[slot] = true;
    }

    /// <summary>An animals scene: the parent the map finds by tag, with its animals by name.</summary>
    static void Animals(string tag, params string[] names)
    {
        // The parent's name and tag are the same.
        GameObject parent = Obj(tag, tag);
        // The animal children are bare objects with no components.
        foreach (string name in names) new GameObject(name).transform.parent = parent.transform;
    }
}
