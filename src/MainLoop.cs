/*
 * Runs the in-game side of a game in which animals attack a player character called the ranger.
 * Awake copies build and game-variant flags from the loader object, wires scenery objects into the
 * quest and character controllers, and picks player meshes, scenery and radar layout for the
 * chosen variant. VarInit starts or restarts a run: it reads saved stats from PlayerPrefs, turns
 * on shop-bought features through AnimalsSetUp, restarts vehicles, animals and quests, and shows
 * the in-game GUI. GameToMenu, ResetStuff and the death path (BloodFinished, PlayDieAd,
 * DieVideoSuccuess) lead back to the menu or into a fresh VarInit. While InMenu is false, Update
 * drives the parachute supply drop, the health-bar visibility check and the tracker, and
 * LateUpdate keeps the radar over the ranger. XP, sunga count, health, medikits, gas and gun clips
 * persist in PlayerPrefs and are shared with the menu class.
 */
using UnityEngine;
using System;
using UnityEngine.Purchasing;
using UnityEngine.UI;

using UnityEngine.AI;
using Rewired;

/// <summary>
/// Most public fields are set in the Inspector. Awake overwrites the version and game flags from
/// LoadMainLoop when that loader exists, so their Inspector values only matter when the scene runs
/// without it.
/// </summary>
public class MainLoop : MonoBehaviour
{
    /// <summary>
    /// One-shot switch read in Update. On the next in-game frame it hides both on-screen joysticks,
    /// sets shadow distance to 25 and LOD bias to 6, then clears itself.
    /// </summary>
    public bool RecordVideo;

    /// <summary>
    /// When an object tagged LoadingMainLoop exists, Awake overwrites the build flags in this block
    /// from it. AllUnlockedVersion also forces every shop unlock in AnimalsSetUp and VarInit.
    /// </summary>
    public bool FreeVersion = false;//no change 
    public bool AllUnlockedVersion = false;

    [Header("Only Mobile Version")]
    public bool MobileVersion = false;//check xcode ipad iphone version numbers//no change//if Fb webgl

    [Header("TV Versions")]
    public bool AmazonTVVersion = false;//check xcode version numbers
    public bool AndroidTVVersion = false;//check buindles
    public bool IOSTVVersion = false;
    /// <summary>
    /// Decides whether TVControlsGame is enabled in Awake, VarInit and the options methods. It also
    /// decides whether the touch tutorial controls are hidden.
    /// </summary>
    public bool TVVersion = false;

    [Header("Mac Versions")]
    public bool MacVersion = false;//attention when testing

    [Header("FB Versions")]
    public bool FBVersion = false;
    public bool FBWebGLVersion = false;

    [Header("W10 Versions")]
    public bool Win10Version = false;

    public bool Win10MobileVersion = false;
    public bool Win10TabletVersion = false;

    public bool Win10PCVersion = false;

    [Header("Android Versions")]
    public bool AndroidVersion;//no change//remove or not
    public bool AmazonVersion = false;//check XML ID expansions, but look at comments too
    public bool AmazonUnderVersion = false;

    [Header("IOS Versions")]
    public bool UniversalVersion = false;

    public bool IphoneVersion;
    public bool IpadVersion = false;

    //Apple watch only
    [HideInInspector]
    public bool AppleWatch = false;

    public bool GameCenter;

    /// <summary>
    /// The loader does not supply this flag. Awake sets it to true when IpadVersion, IphoneVersion
    /// or UniversalVersion is set, and nothing here clears it.
    /// </summary>
    public bool IosVersion = false;

    //for Scenery.cs
    [HideInInspector]
    public bool ZombieGame = false;

    /// <summary>
    /// Like the game flags below, the zombie flags choose the player meshes, scenery and animal set
    /// for the run. ZombieGame itself is only tested, together with other flags, in the slot 34 and
    /// zip-line checks of AnimalsSetUp.
    /// </summary>
    [HideInInspector]
    public bool ZombieFortress = false;

    [HideInInspector]
    public bool ZombieDinoGame = false;

    [HideInInspector]
    public bool ZombieIceAgeGame = false;

    [HideInInspector]
    public bool ZombieSafariGame = false;

    [HideInInspector]
    public bool ZombieTrophyGame = false;

    /// <summary>
    /// Awake tests these flags one after another, so if several are set, the last matching test
    /// decides the player mesh.
    /// </summary>
    [Header("Game Versions")]
    public bool AssassinGame = false;

    public bool IceAgeGame = false;
    public bool Safari2Game = false;
    public bool Dino2Game = false;
    public bool TrophyHuntGame = false;
    public bool DinoSafariGame = false;
    public bool Safari4x4Game = false;

    //day nigth
    [HideInInspector]
    public bool NightTrophyGame = false;

    [HideInInspector]
    public bool NightIceAgeGame = false;

    [HideInInspector]
    public bool NightDinoGame = false;

    [HideInInspector]
    public bool NightSafariGame = false;

    [HideInInspector]
    public bool NightZombieGame = false;
    //------------------------

    [Header("Settings")]
    public bool AdRemove = false;//remove ads and damage

    /// <summary>
    /// QualityChanged reads this from PlayerPrefs. A value of 0 hides the desktop key hints and any
    /// other value shows them. It is forced to 0 on every build except Mac, Win10PC and FB.
    /// </summary>
    public int DesktopWordsOn = 0;
    public int AndroidQuality = 0;
    public int FarClipPlaneMax;
    public bool MultiTouchOn;

    public bool GyroOn;

    /// <summary>
    /// True while the menu owns the screen, and Update and LateUpdate return at once while it is
    /// set. Awake and GameToMenu set it; VarInit clears it.
    /// </summary>
    public bool InMenu = false;

    public bool InPause = false;

    public bool BulletHitSomething = false;
    public long BulletDistance = 0;

    public Player player;

    public int playerId = 0;

    /// <summary>
    /// When true, VarInit lays out the tutorial instead of a normal run: animals are hidden, and
    /// there are no vehicles, quest, parachute drops or tracker updates. GameToMenu, GameFadeOut
    /// and TutorialEnd clear it.
    /// </summary>
    [Header("Tutorial")]
    public bool Tutorial;

    public Slider SensitivitySliderUI;
    /// <summary>
    /// Aim sensitivity, mirrored between the tutorial slider, MenuMainLoop and the ControlsSlider
    /// pref, and kept between 0.1 and 0.97.
    /// </summary>
    public float SensitivityNo;

    public GameObject TutorialPartsObj;
    public GameObject TutorialGUIObj;
    public GameObject TutorialSkipButtonObj;
    public GameObject TutorialControlsObj;
    public GameObject TutorialSliderObj;
    public GameObject TutorialObj;

    public GameObject TutorialTeasersObj;
    public GameObject[] TutorialTeasersShadowsObj = new GameObject[3];

    [Header("Game Parts")]
    public GameObject HorseObj;

    public GameObject WallsObj;

    public GameObject CanyonRunObj;
    public GameObject VehiclesObj;

    public Renderer ZipLineRenderer;

    [Header("Islands")]
    public Transform SafariAreaTransform;

    public Transform DinoAreaTransform;
    public Transform IceAgeAreaTransform;

    /// <summary>
    /// Five radar map tiles. Only DinoSafariGame and Safari4x4Game move and rescale them in Awake;
    /// other variants keep their scene placement.
    /// </summary>
    public Transform[] RadarMapTransform = new Transform[5];

    [Header("Camera")]
    public GameObject OurCameraObj;

    public Camera OurCamera;
    public Camera ScrollMapCamera;
    public Transform ScrollMapCameraTranform;
    public GameObject SkyCamerasObj;
    public Camera OurSkyBoxCamera;

    [Header("Animal Setup")]
    public GameObject AnimalsObj;
    /// <summary>
    /// Count of shop items unlocked for the current variant. AnimalsSetUp rebuilds it from zero
    /// each time it runs.
    /// </summary>
    public int AnimalsAliveNo = 0;

    /// <summary>
    /// For each shop index, these arrays say whether the item belongs to a variant's set.
    /// AnimalsSetUp unlocks a bought item only when the array for the running variant marks it. The
    /// arrays hold 100 entries, while that loop runs to MenuMainLoop.ShopBuyChoiceObj.Length.
    /// </summary>
    [Header("Animals On/Off")]
    public bool[] IsDinosaur = new bool[100];
    public bool[] IsSafari = new bool[100];
    public bool[] IsIceAge = new bool[100];
    public bool[] IsTrophyHunt = new bool[100];
    public bool[] IsFortress = new bool[100];
    public bool[] IsAssassin = new bool[100];

    /// <summary>
    /// Filled by AnimalsSetUp and indexed like the shop. Fixed slots then switch features on: 6 the
    /// jeep, 17 the bike, 35 the horse on the map, 36 the portal, 39 unlimited clips, 41 medikits,
    /// 63 the tracker. Slots 21 and 34 are set from the variant regardless of purchases.
    /// </summary>
    public bool[] AnimalsUnlocked = new bool[100];

    /// <summary>
    /// Maps a shop index to the OurQuest.AnimalQuestOn slot that turns on when that item unlocks.
    /// For example, a value of 2 at index 5 turns quest slot 2 on once item 5 is unlocked.
    /// </summary>
    public int[] AnimalsQuestUnlocked = new int[30];

    //Animal too far
    public bool PlesIsTooFar = false;
    /// <summary>
    /// AnimalsSetUp sets every distance flag to true at the start of a run. HealthCheck shows the
    /// health bar only while one of them is false, and tests each group on its own frame of a
    /// 60-frame cycle.
    /// </summary>
    public bool CrocIsTooFar = false;
    public bool PteroEagleTooFar = false;
    /// <summary>
    /// The array lengths (12, 5, 3, 5, 4, 5) match the loop bounds in HealthCheck and AnimalsSetUp.
    /// Resizing an array needs both loops changed with it.
    /// </summary>
    [Header("Danger Animals Too far")]
    public bool[] ScarbIsTooFar = new bool[12];
    public bool[] BeeIsTooFar = new bool[5];
    public bool[] InsIsTooFar = new bool[3];
    public bool[] VelIsTooFar = new bool[5];
    public bool[] MalIsTooFar = new bool[4];
    public bool[] DunkleIsTooFar = new bool[5];

    //facebook
    [Header("Facebook Bonus")]
    public GameObject FacebookBonusObj;

    /// <summary>
    /// Pending XP bonus. AwardTweenerFinished increments it before adding it, so a pending 0 still
    /// awards 1 XP. VarInit and that method reset it to 0.
    /// </summary>
    [Header("Bar Data")]
    public float AwardCalc = 0;
    /// <summary>
    /// XP taken away by the away tween. The Begin methods replace 0 with 1 (zombie) or 5, and
    /// AwayTweenerFinished subtracts it from XPBarFloatNo.
    /// </summary>
    public float AwardMinusCalc = 0;
    /// <summary>
    /// Stored under the SungaAmount pref and raised by one each time the XP bar passes 100.
    /// </summary>
    public int SungaAmount = 0;
    /// <summary>
    /// Whole-number XP percent, 0 to 99 after each update. It is used as the bar's x scale and
    /// label, and is floored from XPBarFloatNo, which keeps the fraction.
    /// </summary>
    public int XPBarNo = 0;
    /// <summary>
    /// Health percent, kept in PlayerPrefs under HealthBarNoAmount. HealthMinus reads the stored
    /// value, not this field, before subtracting.
    /// </summary>
    public int HealthBarNo = 0;
    public float XPBarFloatNo = 0;

    [Header("StarBurst")]
    public bool StarBurstTrackerUnlocked = false;
    public bool StarBurstTrackerOn = false;
    public GameObject TrackerSymbolOn;
    public GameObject TrackerSymbolOff;

    public GameObject StarBurstTrackerObj;
    public GameObject TrackerButtonObj;

    public GameObject StarBurstObj;
    public Transform StarBurstTransform;

    /// <summary>
    /// Frame counter for TrackerUpdate; Update cycles it from 0 to 89.
    /// </summary>
    public int StarburstCount;
    public NavMeshAgent StarBurstNavMeshAgent;

    public Transform TrackerTargetTransform;

    /// <summary>
    /// Last destination given to the star burst agent. It stays Vector3.zero until the first
    /// TrackerUpdate, so turning the tracker on before then sends the agent toward the origin.
    /// </summary>
    private Vector3 StarBurstNavDest;

    [Header("Scenery Detail")]
    public GameObject RainObj;

    [Header("Parachute")]
    public GameObject ParachuteObj;

    public GameObject ParachuteLayer1Obj;
    public GameObject ParachuteLayer2Obj;

    public Transform ParachuteTransform;
    /// <summary>
    /// ParachuteOff means waiting for the next drop. ParachuteCount counts frames up to
    /// ParachuteCountMax, ParachuteShot marks a box that was hit, and ParachuteExplodeCount counts
    /// frames after the hit until everything is hidden.
    /// </summary>
    public bool ParachuteOff = false;
    public int ParachuteCount = 0;
    public int ParachuteCountMax = 0;
    public int ParachuteExplodeCount = 0;
    public bool ParachuteShot = false;
    public GameObject ParachuteBoxObj;
    public Transform ParachuteBoxStartTrans;
    public Transform ParachuteBoxTransform;
    public Transform ParachuteRewardsTrans;
    public Transform ParachuteStartTrans;

    /// <summary>
    /// Twelve box pieces and four reward slots. ParachuteExplode resets and blasts them.
    /// ParachuteUpdate hands out slot 0 as a gun clip, 1 as a gas can, 2 as a medikit and 3 as
    /// pistol arrows.
    /// </summary>
    public Transform[] ParachuteBoxPartsTransform = new Transform[12];
    public Rigidbody[] ParachuteBoxPartsRigidbody = new Rigidbody[12];
    public GameObject[] ParachuteRewardsObj = new GameObject[4];
    public Transform[] ParachuteRewardsTransform = new Transform[4];
    public Rigidbody[] ParachuteRewardsRigidbody = new Rigidbody[4];

    [Header("Hives")]
    public bool[] HiveUsed = new bool[60];
    public Transform[] HivesTransform = new Transform[10];
    public int HiveSpawnMax;
    public Transform[] HiveSpawnTransform = new Transform[70];

    public Text SungaAwayLabel;
    public GameObject SungaAwayTweenGUIObj;
    public GameObject SungaAwardTweenGUIObj;
    public GameObject BloodSlashGUIObj;
    public GameObject BloodSplashGUIObj;
    public GameObject CanvasGUIObj;
    public GameObject TouchZipLineObj;
    public GameObject TouchRiffleObj;
    public GameObject TouchScreenObj;
    public GameObject ContinueObj;
    public GameObject ContinueAdObj;
    public GameObject ContinueDieObj;
    public GameObject GunFireGUIObj;
    public GameObject MapGUIObj;
    public GameObject ScrollMapItemsObj;
    public GameObject PauseButtonObj;
    public GameObject HomeButtonObj;
    //desktop
    [Header("Canvas GUI")]
    public GameObject[] DesktopKeyWordsObj = new GameObject[20];
    public GameObject[] DefaultScopeObj = new GameObject[4];
    public GameObject[] BoxScopeObj = new GameObject[4];
    /// <summary>
    /// Bullet icons. PrefsUpdate uses indices 1 to 7, showing one icon per loaded bullet, and
    /// leaves index 0 untouched.
    /// </summary>
    public GameObject[] GunClipBullets = new GameObject[8];

    /// <summary>
    /// In FB builds other than WebGL, Awake copies the scale and local position of
    /// QuestScrollFacebookTransform onto this parent.
    /// </summary>
    public Transform QuestScrollParentTransform;//enlargen quest scroll for facebook
    public Transform QuestScrollFacebookTransform;

    /// <summary>
    /// Pick-up counts loaded in PrefsUpdate, which refills empty gas and clip counts to default
    /// amounts.
    /// </summary>
    [Header("Pick Ups")]
    public int GunClipsNo = 0;

    public int GasCansNo = 0;
    public int MediKitsNo = 0;
    public int GasLevelNo = 0;

    //xp
    [Header("XP")]
    public GameObject XPBarAllObj;

    public Transform XPBarTransform;
    public Text XPPercentLabel;

    //health and gui
    [Header("Health/GUI")]
    public GameObject HealthAllObj;

    public Transform HealthBarTransform;
    public Text HealthPercentLabel;
    public GameObject MediKitsAmountObj;
    /// <summary>
    /// HealthCheck recomputes HealthCheckedYes every frame. HealthCheckNo cycles from 1 to 60, and
    /// HealthAppearCount counts frames without a nearby dangerous animal, capped at 150.
    /// </summary>
    public bool HealthCheckedYes = false;
    public int HealthCheckNo = 0;
    public int HealthAppearCount = 0;
    public Text XPSungaLabel;
    public GameObject ClipsNoAmountObj;
    public Text GunClipsNoLabel;
    public Text GasCansNoLabel;
    public Text MediKitsNoLabel;
    public Text GasCansPercentLabel;

    //joysticks
    public GameObject JoystickLeftGUIObj;

    public GameObject JoystickRightGUIObj;

    [Header("Radar")]
    public Transform RadarTransform;

    public Transform RadarNorthTrans;
    public Transform RadarNorthLightTrans;

    public Transform NorthTrans;
    public Transform RadarLookAtTransform;

    public GameObject RadarObj;
    public GameObject RadarNorthMapObj;
    public GameObject RadarNorthLightMapObj;

    [Header("Ranger")]
    public GameObject HumanObj;

    public Transform Ranger;
    /// <summary>
    /// Scratch distance from a reward to Ranger, reused for each active reward in ParachuteUpdate.
    /// </summary>
    public float PlayerDistance;

    //ice bergs
    [Header("IceBergs")]
    public GameObject IceBergs;

    [Header("Octopus")]
    public GameObject Octopus;

    public GameObject OctopusAI;

    //Player Outfit Updates
    [Header("Player Mesh")]
    public SkinnedMeshRenderer PlayerMesh;
    public SkinnedMeshRenderer PlayerSubMesh;

    public SkinnedMeshRenderer PlayerBoatSubMesh;
    public SkinnedMeshRenderer PlayerRagMesh;
    public SkinnedMeshRenderer PlayerFPSMesh;

    [Header("Fade In")]
    public GameObject ShortFadeInObj;

    public GameObject LongFadeInObj;
    public GameObject VideoBlankObj;
    public GameObject InGameFadeInObj;

    [Header("Animal Resource Load")]
    public GameObject AnimalsParentObj;

    private int ScrnGrabNo;

    //Sound FX
    [Header("Sounds")]
    public AudioListener GameAudioListener;

    public AudioSource HumanHitSound;
    public AudioSource XPLoadedSound;

    [Header("Outside Scripts")]
    public GameControlScripts GameScript;

    public LoadMainLoop LoadMainLoop;
    public MenuMainLoop MenuMainLoop;
    /// <summary>
    /// The MainLoop that VarInit enables at the end of every restart.
    /// </summary>
    public MainLoop MainLoopScript;
    public ScenearyItems ScenearyItems;
    public TVControlsGame TVControlsGame;
    public SceneController OurSceneController;
    public AIHumanCharacterController OurAIHumanCharController;
    public WeaponStateController OurWeaponStateController;
    public RagdollInstantiator OurRagdollInstantiator;
    public ShooterGameCamera OurShooterGameCamera;
    public GameControlScripts GameControlScripts;
    public CarMain CarMain;
    public BikeMain BikeMain;
    public RiverBoatMain RiverBoatMain;
    public AIPortalMirror OurAIPortalMirror;
    public NGUIMessages OurNGUIMessages;
    public Quest OurQuest;
    public StarBurstController OurStarBurstController;
    public Scenery Scenery;
    public UnityStandardAssets.ImageEffects.BloomOptimized BloomOptimized;
    public UnityStandardAssets.ImageEffects.SunShafts SunShafts;
    public AndroidFacebookHost AndroidFacebookHost;
    public DayNight DayNight;

    private GameObject[] GameObjs;
    private Renderer OurMasterRenderer;

    private float x;
    private float y;
    private float z;

    /// <summary>
    /// Number of rewards released by the last ParachuteExplode, from 1 to 3.
    /// </summary>
    private int rewardCount;

    /// <summary>
    /// Loop counter shared by several methods. The for loops in Awake's scenery block declare their
    /// own local iLoop, which hides this field there.
    /// </summary>
    private int iLoop = 0;
    /// <summary>
    /// TmpLoadValue and PrefAm are scratch holders for PlayerPrefs reads, and each use overwrites
    /// them.
    /// </summary>
    private int TmpLoadValue = 0;
    private int PrefAm;
    /// <summary>
    /// Index into the post message arrays, cycling from 0 to 14. PrefsUpdate stores it under
    /// MenuTweetNo so it carries across runs.
    /// </summary>
    private int MenuTweetNo;
    private string TmpString;
    /// <summary>
    /// Message chosen by GetMenuTweet for the saved language.
    /// </summary>
    public string TweetMessageString;
    private GameObject TmpObj;

    /// <summary>
    /// OfflineAwards loads these from AwardsDataAmount0 through AwardsDataAmount16; slots 17 to 19
    /// stay 0.
    /// </summary>
    [Header("Game Center")]
    public int[] GetAwardsData = new int[20];
    public int[] GetTrophyData = new int[20];

    public void LowNoLightsQuality()
    {
    }


    /// <summary>
    /// Shows ScenearyItems' low-quality object, hides the high-quality one and lets Scenery switch
    /// to its mobile setup. It does nothing when Awake found no ScenearyItems.
    /// </summary>
    public void LowQuality()
    {
        if (ScenearyItems != null)
        {
            ScenearyItems.LowQualityObj.SetActive(true);
            ScenearyItems.HighQualityObj.SetActive(false);
            Scenery.ChangeMobile();
        }
    }

    /// <summary>
    /// Mirror of LowQuality: shows the high-quality objects and has Scenery use real-time lights,
    /// again only when ScenearyItems exists.
    /// </summary>
    public void HighQuality()
    {
        if (ScenearyItems != null)
        {
            ScenearyItems.HighQualityObj.SetActive(true);
            ScenearyItems.LowQualityObj.SetActive(false);
            Scenery.ChangeRealTimeLights();
        }
    }

    //Mesh based on game versions
    public void Awake()
    {
        // The GUI is hidden, InMenu is set and the scene controller is paused first, so Update and
        // LateUpdate stay idle and nothing of the game shows until VarInit runs.
        CanvasGUIObj.SetActive(false);


        //What Version Settings are we in out of load main loop
        TmpObj = GameObject.FindWithTag("LoadingMainLoop");
        InMenu = true;
        OurSceneController.GamePaused = true;

        //Rewired player
        player = ReInput.players.GetPlayer(playerId);

        // Without the loader object, every flag keeps its Inspector value and
        // OurSceneController.MobileVersion is left unchanged.
        if (TmpObj != null)
        {
            LoadMainLoop = TmpObj.GetComponent<LoadMainLoop>();

            MobileVersion = LoadMainLoop.MobileVersion;

            AllUnlockedVersion = LoadMainLoop.AllUnlockedVersion;

            AmazonTVVersion = LoadMainLoop.AmazonTVVersion;
            AndroidTVVersion = LoadMainLoop.AndroidTVVersion;
            IOSTVVersion = LoadMainLoop.IOSTVVersion;
            TVVersion = LoadMainLoop.TVVersion;

            AmazonVersion = LoadMainLoop.AmazonVersion;
            AmazonUnderVersion = LoadMainLoop.AmazonUnderVersion;

            IpadVersion = LoadMainLoop.IpadVersion;
            IphoneVersion = LoadMainLoop.IphoneVersion;

            UniversalVersion = LoadMainLoop.UniversalVersion;

            GameCenter = LoadMainLoop.GameCenter;
            FreeVersion = LoadMainLoop.FreeVersion;

            MacVersion = LoadMainLoop.MacVersion;

            FBVersion = LoadMainLoop.FBVersion;
            FBWebGLVersion = LoadMainLoop.FBWebGLVersion;

            AndroidVersion = LoadMainLoop.AndroidVersion;

            Win10Version = LoadMainLoop.Win10Version;
            Win10MobileVersion = LoadMainLoop.Win10MobileVersion;
            Win10TabletVersion = LoadMainLoop.Win10TabletVersion;
            Win10PCVersion = LoadMainLoop.Win10PCVersion;

            ZombieGame = LoadMainLoop.ZombieGame;
            ZombieFortress = LoadMainLoop.ZombieFortress;
            ZombieDinoGame = LoadMainLoop.ZombieDinoGame;
            ZombieIceAgeGame = LoadMainLoop.ZombieIceAgeGame;
            ZombieSafariGame = LoadMainLoop.ZombieSafariGame;
            ZombieTrophyGame = LoadMainLoop.ZombieTrophyGame;

            AssassinGame = LoadMainLoop.AssassinGame;
            IceAgeGame = LoadMainLoop.IceAgeGame;
            Safari2Game = LoadMainLoop.Safari2Game;
            Dino2Game = LoadMainLoop.Dino2Game;
            TrophyHuntGame = LoadMainLoop.TrophyHuntGame;
            DinoSafariGame = LoadMainLoop.DinoSafariGame;
            Safari4x4Game = LoadMainLoop.Safari4x4Game;

            NightZombieGame = LoadMainLoop.NightZombieGame;
            NightTrophyGame = LoadMainLoop.NightTrophyGame;
            NightIceAgeGame = LoadMainLoop.NightIceAgeGame;
            NightDinoGame = LoadMainLoop.NightDinoGame;
            NightSafariGame = LoadMainLoop.NightSafariGame;

            //we want quality changed on menu too
            OurSceneController.MobileVersion = LoadMainLoop.MobileVersion;
        }



        //Get scenery objects, so it can switch to buildings or broken old buildings
        TmpObj = GameObject.FindWithTag("ScenearyItems");
        // Scenery is optional: without an object tagged ScenearyItems, the copy loops below and
        // every later ScenearyItems step behind a null check are skipped.
        if (TmpObj != null)
        {
            ScenearyItems = TmpObj.GetComponent<ScenearyItems>();

            //custom
            for (int iLoop = 0; iLoop < 7; iLoop++)
            {
                // Hands the 7 shacks and 13 tents, whole and collapsed, to the character
                // controller. The source arrays must hold at least that many entries.
                OurAIHumanCharController.ShackObj[iLoop] = ScenearyItems.ShacksObjs[iLoop];
                OurAIHumanCharController.ShackCollapseObj[iLoop] = ScenearyItems.ShacksBrokenObjs[iLoop];
            }
            for (int iLoop = 0; iLoop < 13; iLoop++)
            {
                OurAIHumanCharController.SupplyTentObj[iLoop] = ScenearyItems.TentsObjs[iLoop];
                OurAIHumanCharController.SupplyTentCollapseObj[iLoop] = ScenearyItems.TentsBrokenObjs[iLoop];
            }
            // Build slots run from 1 to 45 for the transforms and on/off objects but from 0 to 45
            // for the pick-axe and chain objects. Slot 0 of BuildTransform, BuildItemOn and
            // BuildItemOff therefore keeps whatever OurQuest already holds.
            for (int iLoop = 1; iLoop < 46; iLoop++)
            {
                OurQuest.BuildTransform[iLoop] = ScenearyItems.BuildItemOn[iLoop].transform;
                OurQuest.BuildItemOn[iLoop] = ScenearyItems.BuildItemOn[iLoop];
                OurQuest.BuildItemOff[iLoop] = ScenearyItems.BuildItemOff[iLoop];
            }
            for (int iLoop = 0; iLoop < 46; iLoop++)
            {
                OurQuest.BuildIPickAxeObj[iLoop] = ScenearyItems.BuildIPickAxeObj[iLoop];
                OurQuest.BuildChainObj[iLoop] = ScenearyItems.BuildChainObj[iLoop];
            }
        }

        // Stored as a pref because VarInit reads AllUnlockedVersion back from PlayerPrefs, not
        // from the field, on every restart.
        if (AllUnlockedVersion)
        {
            PlayerPrefs.SetInt("AllUnlockedVersion", 1);
        }
        else
        {
            PlayerPrefs.SetInt("AllUnlockedVersion", 0);
        }

        if (IpadVersion || IphoneVersion || UniversalVersion)
        {
            IosVersion = true;
        }

        // TV controls start enabled only for TV builds.
        if (TVVersion)
        {
            TVControlsGame.enabled = true;
        }
        else
        {
            TVControlsGame.enabled = false;
        }

        // TV, Mac, Win10 and FB builds force the scene controller out of mobile mode, overriding
        // the value copied from the loader. In every other build the TV controls are switched off
        // again, so they stay enabled only when TVVersion is set together with one of these flags.
        if (AmazonTVVersion || AndroidTVVersion || IOSTVVersion
            || MacVersion || Win10Version || FBVersion)
        {
            OurSceneController.MobileVersion = false;
        }
        else
        {
            TVControlsGame.enabled = false;
        }

        //auto make quest window fit screen
        if (FBVersion && !FBWebGLVersion)
        {
            //parent
            QuestScrollParentTransform.localScale = QuestScrollFacebookTransform.localScale;
            QuestScrollParentTransform.localPosition = QuestScrollFacebookTransform.localPosition;
        }

        //Mesh
        if (AssassinGame)
        {
            // Body mesh for each variant, loaded from Resources. Several variants share
            // RangerSafari or IceAgeRanger. If no game flag is set, PlayerMesh keeps its scene
            // mesh.
            PlayerMesh.sharedMesh = Resources.Load("PlayerMesh/RangerAssassin") as Mesh;
        }
        if (IceAgeGame)
        {
            PlayerMesh.sharedMesh = Resources.Load("PlayerMesh/IceAgeRanger") as Mesh;
        }
        if (Safari2Game)
        {
            PlayerMesh.sharedMesh = Resources.Load("PlayerMesh/RangerSafari") as Mesh;
        }

        if (Dino2Game)
        {
            PlayerMesh.sharedMesh = Resources.Load("PlayerMesh/RangerSafari") as Mesh;
        }
        if (TrophyHuntGame)
        {
            PlayerMesh.sharedMesh = Resources.Load("PlayerMesh/IceAgeRanger") as Mesh;
        }

        if (DinoSafariGame)
        {
            PlayerMesh.sharedMesh = Resources.Load("PlayerMesh/RangerSafari") as Mesh;
        }

        if (Safari4x4Game)
        {
            PlayerMesh.sharedMesh = Resources.Load("PlayerMesh/RangerSafari") as Mesh;
        }
        if (ZombieFortress)
        {
            PlayerMesh.sharedMesh = Resources.Load("PlayerMesh/RangerSafari") as Mesh;
        }
        if (ZombieDinoGame)
        {
            PlayerMesh.sharedMesh = Resources.Load("PlayerMesh/RangerSafari") as Mesh;
        }
        if (ZombieIceAgeGame)
        {
            PlayerMesh.sharedMesh = Resources.Load("PlayerMesh/IceAgeRanger") as Mesh;
        }

        if (ZombieSafariGame)
        {
            PlayerMesh.sharedMesh = Resources.Load("PlayerMesh/RangerSafari") as Mesh;
        }
        if (ZombieTrophyGame)
        {
            PlayerMesh.sharedMesh = Resources.Load("PlayerMesh/IceAgeRanger") as Mesh;
        }

        //fps
        if (AssassinGame)
        {
            // The first-person arms mesh is chosen the same way, with a separate set of resources
            // per variant.
            PlayerFPSMesh.sharedMesh = Resources.Load("PlayerMesh/FPSRanger") as Mesh;
        }
        if (IceAgeGame)
        {
            PlayerFPSMesh.sharedMesh = Resources.Load("PlayerMesh/FPSIceAge") as Mesh;
        }
        if (Safari2Game)
        {
            PlayerFPSMesh.sharedMesh = Resources.Load("PlayerMesh/FPSRanger") as Mesh;
        }

        if (Dino2Game)
        {
            PlayerFPSMesh.sharedMesh = Resources.Load("PlayerMesh/FPSRanger") as Mesh;
        }
        if (TrophyHuntGame)
        {
            PlayerFPSMesh.sharedMesh = Resources.Load("PlayerMesh/FPSTrophy") as Mesh;
        }

        if (DinoSafariGame)
        {
            PlayerFPSMesh.sharedMesh = Resources.Load("PlayerMesh/FPSRanger") as Mesh;
        }
        if (Safari4x4Game)
        {
            PlayerFPSMesh.sharedMesh = Resources.Load("PlayerMesh/FPSRanger") as Mesh;
        }
        if (ZombieFortress)
        {
            PlayerFPSMesh.sharedMesh = Resources.Load("PlayerMesh/FPSRanger") as Mesh;
        }
        if (ZombieDinoGame)
        {
            PlayerFPSMesh.sharedMesh = Resources.Load("PlayerMesh/FPSRanger") as Mesh;
        }
        if (ZombieIceAgeGame)
        {
            PlayerFPSMesh.sharedMesh = Resources.Load("PlayerMesh/FPSIceAge") as Mesh;
        }

        if (ZombieSafariGame)
        {
            PlayerFPSMesh.sharedMesh = Resources.Load("PlayerMesh/FPSRanger") as Mesh;
        }
        if (ZombieTrophyGame)
        {
            PlayerFPSMesh.sharedMesh = Resources.Load("PlayerMesh/FPSTrophy") as Mesh;
        }

        // The sub, ragdoll and boat meshes copy whatever body mesh was chosen above, so these
        // assignments must follow the selection.
        PlayerSubMesh.sharedMesh = PlayerMesh.sharedMesh;
        PlayerRagMesh.sharedMesh = PlayerMesh.sharedMesh;
        PlayerBoatSubMesh.sharedMesh = PlayerMesh.sharedMesh;

        //Texture
        if (TrophyHuntGame)
        {
            // Only TrophyHuntGame gets WildUVMat3 on the first-person arms. Every other variant,
            // ZombieTrophyGame included, gets SafariUV1Mat.
            PlayerFPSMesh.material = Resources.Load("Materials/WildUVMat3") as Material;
        }
        else
        {
            PlayerFPSMesh.material = Resources.Load("Materials/SafariUV1Mat") as Material;
        }

        if (!Safari2Game)
        {
            if (ScenearyItems != null)
            {
                // All 40 meerkat mounds are hidden in every variant except Safari2Game.
                for (iLoop = 0; iLoop < 40; iLoop++)
                {
                    ScenearyItems.MeerkatMounds[iLoop].SetActive(false);
                }
            }
        }

        // Icebergs appear only in the two ice age variants.
        if (IceAgeGame || ZombieIceAgeGame)
        {
            IceBergs.SetActive(true);
        }
        else
        {
            IceBergs.SetActive(false);
        }

        if (ZombieFortress || ZombieSafariGame || ZombieTrophyGame || Safari2Game || TrophyHuntGame)
        {
            // The octopus and its AI object are switched off for these five variants; other
            // variants keep their scene state.
            Octopus.SetActive(false);
            OctopusAI.SetActive(false);
        }

        if (DinoSafariGame || Safari4x4Game)
        {
            //day night is a little off to get the sun to align with the sun light
            DayNight.DayNightTransform.position = new Vector3(0, 179.3496f, 0);

            // DinoSafariGame and Safari4x4Game use the canyon-run layout, with walls, cages,
            // hives, branches and mounds switched off and the safari scenery items chosen.
            CanyonRunObj.SetActive(true);
            WallsObj.SetActive(false);

            if (ScenearyItems != null)
            {
                ScenearyItems.ChangeSafariItems();

                ScenearyItems.Cages.SetActive(false);
                ScenearyItems.DinoHives.SetActive(false);
                ScenearyItems.SafariHives.SetActive(false);
                ScenearyItems.SafariBranches.SetActive(false);
                ScenearyItems.SafariMounds.SetActive(false);
            }

            // Fixed positions and scales for this layout. Every tile sits at y -300 with a y scale
            // of 0, laid flat, and the scroll map camera is moved and widened to match.
            RadarMapTransform[0].position = new Vector3(
               156.5844f, -300, -51.85475f);
            RadarMapTransform[1].position = new Vector3(
               156.5783f, -300, -523.5039f);
            RadarMapTransform[2].position = new Vector3(
               -391.6429f, -300, -51.86177f);
            RadarMapTransform[3].position = new Vector3(
               712.3717f, -300, -51.86177f);
            RadarMapTransform[4].position = new Vector3(
               156.5912f, -300, 425.2344f);

            RadarMapTransform[0].localScale = new Vector3(90.67646f, 0,90);
            RadarMapTransform[1].localScale = new Vector3(133.3477f, 0, 40.90676f);
            RadarMapTransform[2].localScale = new Vector3(23.49808f, 0, 92.72198f);
            RadarMapTransform[3].localScale = new Vector3(22.06145f, 0, 92.72198f);
            RadarMapTransform[4].localScale = new Vector3(92.72198f, 0, 40.90676f);
            ScrollMapCameraTranform.position = new Vector3(155, 167.0121f, -35);
            ScrollMapCamera.orthographicSize = 650f;
            // The light north map is shown here, and LateUpdate turns its needle instead of the
            // default one for these same two variants.
            RadarNorthMapObj.SetActive(false);
            RadarNorthLightMapObj.SetActive(true);
        }
        else
        {
            // Every other variant gets the assassin scenery items, with cages, hives, branches and
            // mounds shown and the canyon run hidden. The DayNight position is the same in both
            // branches.
            DayNight.DayNightTransform.position = new Vector3(0, 179.3496f, 0);
            CanyonRunObj.SetActive(false);

            if (ScenearyItems != null)
            {
                ScenearyItems.ChangeAssassinItems();

                ScenearyItems.Cages.SetActive(true);
                ScenearyItems.DinoHives.SetActive(true);
                ScenearyItems.SafariHives.SetActive(true);
                ScenearyItems.SafariBranches.SetActive(true);
                ScenearyItems.SafariMounds.SetActive(true);

                //for terrain
                ZipLineRenderer.lightmapIndex = ScenearyItems.ZipLineRenderer.lightmapIndex;
                // Together with the line above, copies the lightmap index and scale/offset from
                // the scenery's zip line renderer, so this renderer samples the same baked
                // lightmap region.
                ZipLineRenderer.lightmapScaleOffset = ScenearyItems.ZipLineRenderer.lightmapScaleOffset;
            }
        }

        if (Safari4x4Game)
        {
            // The object named PortalMirror is removed for Safari4x4Game. Destroy takes effect at
            // the end of the frame.
            Destroy(GameObject.Find("PortalMirror"));
        }

        // Runs last, so the character is activated and Ranger placed only after the variant layout
        // above is set.
        BeginCharacterMaps();
    }

    //World setup calls the Load function after everying has been setup in Awake
    public void Start()
    {
        // Loads the stored award counts once, after every Awake in the scene has run.
        OfflineAwards();
    }

    //called from menu class to set up this class
    public void FindParts()
    {
        // Looks up the menu by tag; later methods use MenuMainLoop for ads, music and the menu
        // screens. The tweet index wraps after 14 back to 0.
        MenuMainLoop = GameObject.FindWithTag("MenuMainLoop").GetComponent<MenuMainLoop>();

        //twitter tweet
        MenuTweetNo++;
        if (MenuTweetNo > 14)
        {
            MenuTweetNo = 0;
        }
    }

    public void MenuTweetMessage()
    {
    }

    /// <summary>
    /// Called after death to offer a rewarded video. In the editor the reward is granted at once
    /// through DieVideoSuccuess. Elsewhere one provider held by MenuMainLoop is chosen by platform
    /// and availability, with VideoBlankObj covering the screen while it plays.
    /// </summary>
    public void PlayDieAd()
    {
        if (Application.isEditor)
        {
            VideoBlankObj.SetActive(true);

            DieVideoSuccuess();
            return;
        }

        // FB WebGL builds hand the whole request to LifeStreetAds and skip the other providers.
        if (FBVersion && FBWebGLVersion)//facebook race has ads too once in a while
        {
            MenuMainLoop.LifeStreetAds.LifeStreetDieVideo();
            return;
        }

        // Win10 builds show an ad only when one of the two ready flags is set; otherwise nothing
        // plays.
        if (Win10Version)
        {
            if (MenuMainLoop.W10Ads.isVungleReadyAd || MenuMainLoop.W10Ads.isMicroSoftReadyAd)
            {
                MenuMainLoop.W10Ads.AdShow();
            }
        }
        else
        {
            // Random.Range with ints excludes the upper bound, so the roll is 0 to 9. Values 0 to
            // 4 (half the rolls) try GameADCAdManager first; values 5 to 9 try ChartboostManager
            // first.
            int adOrderRoll = UnityEngine.Random.Range(0, 10);

            if (adOrderRoll < 5)
            {
                //gameadc
                if (MenuMainLoop.GameADCAdManager.VideoAvailable)
                {
                    VideoBlankObj.SetActive(true);
                    MenuMainLoop.GameADCAdManager.PlayDieVideoAd();
                    VideoBlankObj.SetActive(true);
                }
                else
                {
                    // With no video ready, a new request is made for later, and this death falls
                    // through to the next provider.
                    MenuMainLoop.GameADCAdManager.RequestAd();

                    //chartboost
                    MenuMainLoop.ChartboostManager.DieVideoAvailableCheck();

                    if (MenuMainLoop.ChartboostManager.DieRewardedVideoAvailable)
                    {
                        VideoBlankObj.SetActive(true);
                        MenuMainLoop.ChartboostManager.ShowDieVideo();
                    }
                    //google
                    else if (!MenuMainLoop.AllUnlockedVersion
                        && !MenuMainLoop.AmazonUnderVersion
                        && !MenuMainLoop.FreeVersion
                        && MenuMainLoop.OurAds.GoogleVideoAdAvailable)
                    {
                        // The last fallback is offered only when MenuMainLoop reports none of
                        // AllUnlockedVersion, AmazonUnderVersion or FreeVersion. If it is not
                        // available either, nothing plays and the continue screen stays up.
                        VideoBlankObj.SetActive(true);
                        MenuMainLoop.OurAds.ShowRewardBasedVideo();
                    }
                }
            }
            else
            {
                //chartboost
                if (MenuMainLoop.ChartboostManager.DieRewardedVideoAvailable)
                {
                    // In the other half of the rolls the order is ChartboostManager, then
                    // GameADCAdManager, then the same guarded fallback.
                    VideoBlankObj.SetActive(true);

                    MenuMainLoop.ChartboostManager.ShowDieVideo();
                }
                //gameadc
                else if (MenuMainLoop.GameADCAdManager.VideoAvailable)
                {
                    VideoBlankObj.SetActive(true);
                    MenuMainLoop.GameADCAdManager.PlayDieVideoAd();
                }
                else
                {
                    MenuMainLoop.GameADCAdManager.RequestAd();

                    //google
                    if (!MenuMainLoop.AllUnlockedVersion
                        && !MenuMainLoop.AmazonUnderVersion
                        && !MenuMainLoop.FreeVersion
                        && MenuMainLoop.OurAds.GoogleVideoAdAvailable)
                    {
                        VideoBlankObj.SetActive(true);
                        MenuMainLoop.OurAds.ShowRewardBasedVideo();
                    }
                }
            }
        }
    }

    public void PauseVideoListener()
    {
        // AudioListener.pause is static and silences all audio. DieVideoFailed and
        // DieVideoSuccuess clear it again.
        AudioListener.pause = true;
    }

    public void DieVideoFailed()
    {
        // When the video fails, the music restarts at volume 0 if music is on, the cover is
        // removed and audio resumes, with no reward and no restart.
        if (MenuMainLoop.MusicOn)
        {
            MenuMainLoop.MusicTheme.volume = 0f;
            MenuMainLoop.MusicTheme.Play();
        }
        VideoBlankObj.SetActive(false);
        AudioListener.pause = false;
    }
    public void DieVideoSuccuess()
    {
        // The reward is 5 XP. For example, XPBarFloatNo 97.5 becomes 102.5, floors to 102, and
        // wraps to XPBarNo 2 with one more sunga. XPBarFloatNo is then set to 2, dropping the 0.5.
        XPLoadedSound.Play();
        XPBarFloatNo += 5;
        XPBarNo = Mathf.FloorToInt(XPBarFloatNo);
        if (XPBarNo >= 100)
        {
            XPBarNo -= 100;
            XPBarFloatNo = XPBarNo;
            SungaAmount++;
            PlayerPrefs.SetInt("SungaAmount", SungaAmount);
        }
        PlayerPrefs.SetInt("XPBarNoAmount", XPBarNo);
        PlayerPrefs.SetFloat("XPBarFloatNo", XPBarFloatNo);
        PlayerPrefs.Save();
        //back to game
        if (MenuMainLoop.MusicOn)
        {
            MenuMainLoop.MusicTheme.volume = 0f;
            MenuMainLoop.MusicTheme.Play();
        }
        AudioListener.pause = false;
        VideoBlankObj.SetActive(false);
        // After the reward, the run restarts in place: ResetStuff clears the dead ranger, the menu
        // resets upgrade rewards, BeginCharacterMaps reactivates the character and VarInit starts
        // a fresh run.
        ResetStuff();
        MenuMainLoop.UpgradesRewardReset();
        BeginCharacterMaps();
        VarInit();
    }

    public void OnApplicationPause()
    {
    }
    public void OnApplicationQuit()
    {
    }

    public void OfflineAwards()
    {
        //default animals
        GetAwardsData[0] = 0;
        // Each slot takes its stored pref. PlayerPrefs.GetInt returns 0 for a key that was never
        // saved, so a new install reads all zeros.
        GetAwardsData[0] = PlayerPrefs.GetInt("AwardsDataAmount0");
        GetAwardsData[1] = 0;
        GetAwardsData[1] = PlayerPrefs.GetInt("AwardsDataAmount1");
        GetAwardsData[2] = 0;
        GetAwardsData[2] = PlayerPrefs.GetInt("AwardsDataAmount2");
        GetAwardsData[3] = 0;
        GetAwardsData[3] = PlayerPrefs.GetInt("AwardsDataAmount3");
        GetAwardsData[4] = 0;
        GetAwardsData[4] = PlayerPrefs.GetInt("AwardsDataAmount4");
        GetAwardsData[5] = 0;
        GetAwardsData[5] = PlayerPrefs.GetInt("AwardsDataAmount5");
        GetAwardsData[6] = 0;
        GetAwardsData[6] = PlayerPrefs.GetInt("AwardsDataAmount6");
        GetAwardsData[7] = 0;
        GetAwardsData[7] = PlayerPrefs.GetInt("AwardsDataAmount7");
        GetAwardsData[8] = 0;
        GetAwardsData[8] = PlayerPrefs.GetInt("AwardsDataAmount8");
        GetAwardsData[9] = 0;
        GetAwardsData[9] = PlayerPrefs.GetInt("AwardsDataAmount9");
        GetAwardsData[10] = 0;
        GetAwardsData[10] = PlayerPrefs.GetInt("AwardsDataAmount10");
        GetAwardsData[11] = 0;
        GetAwardsData[11] = PlayerPrefs.GetInt("AwardsDataAmount11");
        GetAwardsData[12] = 0;
        GetAwardsData[12] = PlayerPrefs.GetInt("AwardsDataAmount12");
        GetAwardsData[13] = 0;
        GetAwardsData[13] = PlayerPrefs.GetInt("AwardsDataAmount13");
        GetAwardsData[14] = 0;
        GetAwardsData[14] = PlayerPrefs.GetInt("AwardsDataAmount14");
        GetAwardsData[15] = 0;
        GetAwardsData[15] = PlayerPrefs.GetInt("AwardsDataAmount15");
        GetAwardsData[16] = 0;
        GetAwardsData[16] = PlayerPrefs.GetInt("AwardsDataAmount16");
    }

    public void OnDisable()
    {

    }

    public void playerAuthenticated()
    {

    }
    public void reportScoreFailed(string error)
    {

    }
    public void reportScoreFinished(string error)
    {

    }
    //when dieing going back to menu
    public void GameFadeOut()
    {
        // Marks the quest as over and routes through the pause/resume handler of OurNGUIMessages.
        Tutorial = false;
        OurQuest.GameOver = true;

        OurNGUIMessages.PauseResumeClicked();
    }

    //pause
    public void GoBuyGoldenTicket()
    {
        // Every animal below AnimalsObj gets MakePause with argument 100. DontRequireReceiver lets
        // children without that method ignore it. The menu then opens the purchase.
        AnimalsObj.BroadcastMessage("MakePause", 100, SendMessageOptions.DontRequireReceiver);
        MenuMainLoop.BuyGoldenTicket();
    }
    //pause
    public void GoldenTicketFailed()
    {
        // If the purchase fails, Mac, Win10PC and FB builds unpause the scene and relock the
        // hidden cursor, and all animals get UnPause.
        if (MacVersion || Win10PCVersion || FBVersion)
        {
            OurSceneController.GamePaused = false;
            Cursor.visible = false;
            Cursor.lockState = CursorLockMode.Locked;
        }

        AnimalsObj.BroadcastMessage("UnPause", SendMessageOptions.DontRequireReceiver);
    }

    //menu/back to menu
    public void GameToMenu()
    {
        // Returns from a run to the menu. It stops the TV controls, quest, jeep and ads, pauses
        // animals and the scene, hides the in-game objects and shows the menu view.
        InMenu = true;

        //for menu only
        Tutorial = false;

        TVControlsGame.AllScreensReset();
        if (TVVersion)
        {
            TVControlsGame.enabled = false;
        }


        OurQuest.QuestBuidBegin = false;

        if (OurQuest.AnimalQuestShowing)
        {
            OurQuest.QuestClose();
        }
        OurQuest.QuestObj.SetActive(false);

        // The jeep object is switched back on, and the jeep is stopped if it is being driven,
        // before the scene pauses.
        CarMain.JeepAllObj.SetActive(true);
        if (CarMain.JeepOn)
        {
            CarMain.StopJeep();
        }
        MenuMainLoop.HideAds();
        AnimalsObj.BroadcastMessage("MakePause", 100, SendMessageOptions.DontRequireReceiver);
        OurSceneController.GamePaused = true;

        ResetStuff();

        HumanObj.SetActive(false);
        MapGUIObj.SetActive(false);
        ScrollMapItemsObj.SetActive(false);
        CanvasGUIObj.SetActive(false);
        RadarObj.SetActive(false);

        MenuMainLoop.GUIMenuViewObj.SetActive(true);

        //menu
        if (MenuMainLoop != null)
        {
            //menu restart
            SkyCamerasObj.SetActive(false);

            // With a menu present, the game camera and audio listener are turned off, the
            // character is placed again and MenuRestart rebuilds the menu.
            OurCamera.enabled = false;
            GameAudioListener.enabled = false;

            BeginCharacterMaps();

            MenuMainLoop.MenuRestart();
        }
        else
        {
            // With no menu object, the ranger is shown and a new run starts straight away through
            // VarInit.
            HumanObj.SetActive(true);
            VarInit();
        }
    }

    public void ResetStuff()
    {
        // Shared cleanup for returning to the menu and for an ad-funded restart: the day cycle is
        // reset and stopped, the GUI, ranger and continue prompts are hidden, and the ragdoll from
        // the last death is destroyed.
        DayNight.ResetTimeofDay();//restart day
        DayNight.enabled = false;

        CanvasGUIObj.SetActive(false);

        HumanObj.SetActive(false);
        ContinueObj.SetActive(false);
        ContinueAdObj.SetActive(false);
        ContinueDieObj.SetActive(false);

        OurRagdollInstantiator.DestroyDie();
    }

    //options open close
    public void OptionsClicked()
    {
        // Options work only when a menu exists. Multi-touch and the TV controls are switched off
        // and the menu help screen replaces the in-game GUI and camera.
        if (MenuMainLoop != null)
        {
            MenuMainLoop.GUIMenuViewObj.SetActive(true);

            Input.multiTouchEnabled = false;

            if (TVVersion)
            {
                TVControlsGame.enabled = false;
            }

            MenuMainLoop.HelpOn();
            CanvasGUIObj.SetActive(false);

            OurCamera.enabled = false;
        }
    }
    public void OptionsClosed()
    {
        // On leaving options, sensitivity is reapplied first. The GUI and camera come back with
        // the short fade, multi-touch is restored and quality is reapplied.
        OurShooterGameCamera.AimSensitivityUpdate();

        CanvasGUIObj.SetActive(true);
        OurCamera.enabled = true;
        ShortFadeInObj.SetActive(true);
        LongFadeInObj.SetActive(false);
        InGameFadeInObj.SetActive(false);
        Input.multiTouchEnabled = true;

        QualityChanged();

        //gyro is changed in options, so its only changed when leaving
        TmpLoadValue = PlayerPrefs.GetInt("ControlsGyroOn");
        // Options can change gyro control, so the ControlsGyroOn pref is read again here; only the
        // value 1 turns the gyro on.
        if (TmpLoadValue == 1)
        {
            GyroOn = true;
        }
        else
        {
            GyroOn = false;
        }

        if (TVVersion)
        {
            TVControlsGame.PauseResumeButtonActivate();
            TVControlsGame.enabled = true;
        }
    }

    public void OptionsTutorialClicked()
    {
        // Returns to the menu, then places the character again.
        GameToMenu();

        BeginCharacterMaps();
    }

    //quality changed
    public void QualityChanged()
    {
        // Called from VarInit and OptionsClosed. It shows or hides every desktop key hint together
        // from the DesktopWordsOn pref.
        DesktopWordsOn = PlayerPrefs.GetInt("DesktopWordsOn");

        //no mobile and fb!
        if (!MacVersion && !Win10PCVersion && !FBVersion)
        {
            DesktopWordsOn = 0;
        }

        for (iLoop = 0; iLoop < DesktopKeyWordsObj.Length; iLoop++)
        {
            if (DesktopWordsOn == 0)
            {
                DesktopKeyWordsObj[iLoop].SetActive(false);
            }
            else
            {
                DesktopKeyWordsObj[iLoop].SetActive(true);
            }
        }
    }

    //Tutorial Slider Change
    public void TutorialOnSliderChange()
    {
        // Clamps the slider into 0.1 to 0.97 and writes the clamped value back to the slider. For
        // example, 0.05 becomes 0.1. The value is then shared with the menu slider and the pref,
        // and the camera is updated.
        SensitivityNo = SensitivitySliderUI.value;

        if (SensitivityNo < 0.1f)
        {
            SensitivityNo = 0.1f;
            SensitivitySliderUI.value = SensitivityNo;
        }
        if (SensitivityNo > 0.97f)
        {
            SensitivityNo = 0.97f;
            SensitivitySliderUI.value = SensitivityNo;
        }

        MenuMainLoop.SensitivitySliderUI.value = SensitivityNo;
        MenuMainLoop.SensitivityNo = SensitivityNo;
        PlayerPrefs.SetFloat("ControlsSlider", SensitivityNo);
        PlayerPrefs.Save();

        OurShooterGameCamera.AimSensitivityUpdate();
    }

    //Get tweet message for menu
    public void GetMenuTweet()
    {
        // Languages 0 to 8 each select their own message array at MenuTweetNo. Any other language
        // number leaves the previous message in place.
        int languageNo = PlayerPrefs.GetInt("LanguageNo");

        if (languageNo == 0)
        {
            TweetMessageString = OurAIHumanCharController.PostMessages0String[MenuTweetNo];
        }
        if (languageNo == 1)
        {
            TweetMessageString = OurAIHumanCharController.PostMessages1String[MenuTweetNo];
        }
        if (languageNo == 2)
        {
            TweetMessageString = OurAIHumanCharController.PostMessages2String[MenuTweetNo];
        }
        if (languageNo == 3)
        {
            TweetMessageString = OurAIHumanCharController.PostMessages3String[MenuTweetNo];
        }
        if (languageNo == 4)
        {
            TweetMessageString = OurAIHumanCharController.PostMessages4String[MenuTweetNo];
        }
        if (languageNo == 5)
        {
            TweetMessageString = OurAIHumanCharController.PostMessages5String[MenuTweetNo];
        }
        if (languageNo == 6)
        {
            TweetMessageString = OurAIHumanCharController.PostMessages6String[MenuTweetNo];
        }
        if (languageNo == 7)
        {
            TweetMessageString = OurAIHumanCharController.PostMessages7String[MenuTweetNo];
        }
        if (languageNo == 8)
        {
            TweetMessageString = OurAIHumanCharController.PostMessages8String[MenuTweetNo];
        }
    }

    //ended tutorial
    public void TutorialEnd()
    {
        // Closes the tutorial: fades in, hides the tutorial objects, equips the pistol and closes
        // the item view. VarInit then starts a normal run, since Tutorial is now false.
        InGameFadeInObj.SetActive(true);

        TutorialTeasersObj.SetActive(false);
        TutorialSkipButtonObj.SetActive(false);
        TutorialSliderObj.SetActive(false);

        OurAIHumanCharController.UsePistol();

        OurAIHumanCharController.ItemVeiwClose();

        TutorialObj.SetActive(false);
        TutorialPartsObj.SetActive(false);
        TutorialGUIObj.SetActive(false);

        Tutorial = false;

        if (DinoSafariGame || Safari4x4Game)
        {
            // The two canyon-layout variants activate the character controller again before the
            // run starts.
            OurAIHumanCharController.Activate();//re allow all stuff?,but dont wipe health
        }

        VarInit();
    }
    //save pref for quality set up
    //save pref for sensitivity set up and restore up
    public void PrefsUpdate()
    {
        // Reloads all saved stats into the GUI and controllers. It is called from VarInit after
        // the animals and vehicles restart.
        GameControlScripts.ChangeLanguage();
        //twitter tweet, on restart keep twitter tweeting
        MenuTweetNo = PlayerPrefs.GetInt("MenuTweetNo");

        // The message is picked from the stored index before it advances, so each run shows the
        // next one. For example, a stored 14 shows message 14 and saves 0.
        GetMenuTweet();

        MenuTweetNo++;
        if (MenuTweetNo > 14)
        {
            MenuTweetNo = 0;
        }
        PlayerPrefs.SetInt("MenuTweetNo", MenuTweetNo);

        TmpLoadValue = 0;

        //removed ads
        TmpLoadValue = PlayerPrefs.GetInt("HaveBoughtSungas");
        // A stored purchase count of 3 or more turns ad removal on; nothing in this class turns it
        // off again.
        if (TmpLoadValue > 2)
        {
            AdRemove = true;
        }

        //GYRO ON
        TmpLoadValue = PlayerPrefs.GetInt("ControlsGyroOn");
        if (TmpLoadValue == 1)
        {
            GyroOn = true;
        }
        else
        {
            GyroOn = false;
        }

        //y on
        TmpLoadValue = PlayerPrefs.GetInt("ControlsInvertYOn");
        if (TmpLoadValue == 1)
        {
            OurShooterGameCamera.InvertYOn = true;
        }
        else
        {
            OurShooterGameCamera.InvertYOn = false;
        }

        //XP BAR
        SungaAmount = PlayerPrefs.GetInt("SungaAmount");
        XPSungaLabel.text = SungaAmount.ToString("f0");

        XPBarNo = PlayerPrefs.GetInt("XPBarNoAmount");
        // A negative stored value is treated as 0 and written back, so the bar scale and label
        // never go below zero.
        if (XPBarNo < 0) { XPBarNo = 0; PlayerPrefs.SetInt("XPBarNoAmount", XPBarNo); }

        // The bar's x scale equals the percent, so 50 XP gives an x scale of 50.
        XPBarTransform.localScale = new Vector3(
            XPBarNo,
            XPBarTransform.localScale.y,
            XPBarTransform.localScale.z);

        XPBarFloatNo = PlayerPrefs.GetFloat("XPBarFloatNo");
        if (XPBarFloatNo < 0) { XPBarFloatNo = 0; PlayerPrefs.SetFloat("XPBarFloatNo", XPBarFloatNo); }

        XPPercentLabel.text = XPBarNo.ToString("f0") + "%";

        //HEALTH BAR
        HealthBarNo = PlayerPrefs.GetInt("HealthBarNoAmount");
        // Health of 0 or less (including a missing pref) is restored to 15, so a run never starts
        // with no health.
        if (HealthBarNo <= 0) { HealthBarNo = 15; PlayerPrefs.SetInt("HealthBarNoAmount", HealthBarNo); }

        HealthPercentLabel.text = HealthBarNo.ToString("f0") + "%";


        //slider
        HealthBarTransform.localScale = new Vector3(
            HealthBarNo,
            HealthBarTransform.localScale.y,
            HealthBarTransform.localScale.z);

        //Medikits
        MediKitsNo = PlayerPrefs.GetInt("MediKitsNo");
        MediKitsNoLabel.text = MediKitsNo.ToString("f0");

        //Gas cans
        GasCansNo = PlayerPrefs.GetInt("GasCansNo");
        GasLevelNo = PlayerPrefs.GetInt("GasLevelNo");
        // With no gas cans stored, the run starts with one full can at 100%. Both values are
        // written back either way.
        if (GasCansNo == 0)
        {
            GasCansNo = 1; GasLevelNo = 100;
        }
        PlayerPrefs.SetInt("GasCansNo", GasCansNo);
        PlayerPrefs.SetInt("GasLevelNo", GasLevelNo);
        GasCansNoLabel.text = GasCansNo.ToString("f0");
        GasCansPercentLabel.text = GasLevelNo.ToString("f0") + "%";

        //GunClips
        GunClipsNo = PlayerPrefs.GetInt("GunClipsNo");
        OurWeaponStateController.GunClipsNo = GunClipsNo;
        // With no clips stored, the weapon gets 3 clips and 7 bullets, saved at once. Otherwise
        // the weapon keeps the bullets it already holds.
        if (GunClipsNo == 0)
        {
            OurWeaponStateController.GunClipsNo = 3;
            OurWeaponStateController.bullets = 7;
            PlayerPrefs.SetInt("GunClipsNo", OurWeaponStateController.GunClipsNo);
            PlayerPrefs.SetInt("bullets", OurWeaponStateController.bullets);
        }

        // All bullet icons are hidden first, then one per bullet is shown. For example, 4 bullets
        // shows icons 1 to 4.
        for (iLoop = 1; iLoop < 8; iLoop++)
        {
            GunClipBullets[iLoop].SetActive(false);
        }

        for (iLoop = 1; iLoop < OurWeaponStateController.bullets + 1; iLoop++)
        {
            GunClipBullets[iLoop].SetActive(true);
        }

        //clips no
        GunClipsNoLabel.text = OurWeaponStateController.GunClipsNo.ToString("f0");

        //prefs re do
        OurShooterGameCamera.AimSensitivityUpdate();

        PlayerPrefs.Save();
    }

    /// <summary>
    /// Activates the character controller, shows the whole scene for the two canyon-layout
    /// variants, and moves Ranger onto the human. The radar, parachute pick-ups and tracker all
    /// follow Ranger.
    /// </summary>
    public void BeginCharacterMaps()
    {
        OurAIHumanCharController.Activate();

        if (DinoSafariGame || Safari4x4Game)
        {
            ScenearyItems.WholeSceneObj.SetActive(true);
        }

        Ranger.position = OurAIHumanCharController.HumanTransform.position;
    }

    /// <summary>
    /// Starts or restarts a run, from the menu, after TutorialEnd, after an ad-funded continue, or
    /// straight from GameToMenu when there is no menu. The order matters: unlocks and AnimalsSetUp
    /// come before the vehicles restart, PrefsUpdate follows the animal Restart broadcast, and the
    /// GUI, cursor and parachute timer are set last before control passes from the menu.
    /// </summary>
    public void VarInit()
    {
        //android controller
        if (TVVersion)
        {
            TVControlsGame.enabled = true;
        }
        else
        {
            TVControlsGame.enabled = false;
        }

        ShortFadeInObj.SetActive(false);
        LongFadeInObj.SetActive(true);

        // Reads back the flag Awake stored, so only the value 1 keeps everything unlocked.
        PrefAm = PlayerPrefs.GetInt("AllUnlockedVersion");
        if (PrefAm == 1)
        {
            AllUnlockedVersion = true;
        }
        else
        {
            AllUnlockedVersion = false;
        }

        Input.multiTouchEnabled = true;
        // Both cameras go back to a 60-degree field of view, undoing any zoom left from the
        // previous run.
        OurCamera.fieldOfView = 60;
        OurSkyBoxCamera.fieldOfView = 60;
        SkyCamerasObj.SetActive(true);
        OurCamera.enabled = true;

        QualityChanged();

        MapGUIObj.SetActive(false);
        HomeButtonObj.SetActive(true);
        ScrollMapItemsObj.SetActive(false);

        TouchZipLineObj.SetActive(false);
        TouchRiffleObj.SetActive(false);
        TouchScreenObj.SetActive(false);


        // The tracker always starts off, with the off symbol shown.
        TrackerSymbolOn.SetActive(false);
        TrackerSymbolOff.SetActive(true);
        StarBurstTrackerOn = false;

        BloodSplashGUIObj.SetActive(false);
        BloodSlashGUIObj.SetActive(false);

        OurQuest.GameOver = false;
        OurSceneController.GamePaused = false;

        //AudioListener needs to be activate
        GameAudioListener.enabled = true;

        MenuMainLoop.TVControls.AllTVScreensOff();

        if (TVVersion || Win10PCVersion)
        {
            // TV and Win10PC builds never show the touch tutorial controls.
            TutorialSkipButtonObj.SetActive(false);
            TutorialControlsObj.SetActive(false);
            TutorialSliderObj.SetActive(false);
        }

        if (!Tutorial)
        {
            VehiclesObj.SetActive(true);

        }
        else
        {
            VehiclesObj.SetActive(false);
        }

        //Check if unlocked
        if (AssassinGame || Dino2Game || IceAgeGame || ZombieDinoGame || DinoSafariGame || Safari4x4Game)
        {
            // At this point AnimalsUnlocked still holds what the previous AnimalsSetUp left, or
            // the forced flags. This check includes Safari4x4Game and restarts the portal;
            // AnimalsSetUp repeats it later without Safari4x4Game and without a restart.
            if (AnimalsUnlocked[36] || AmazonUnderVersion || AllUnlockedVersion)
            {
                OurAIPortalMirror.PortalActivate = true;
                OurAIHumanCharController.PortalUnlocked = true;
                //update pos
                OurAIPortalMirror.Restart();
            }
            else
            {
                OurAIPortalMirror.PortalActivate = false;
                OurAIHumanCharController.PortalUnlocked = false;
            }
        }

        if (Tutorial) { }
        else
        {
            //Pistol Crossbow for non tutorial
            PrefAm = PlayerPrefs.GetInt("ShopSQBought49");
            // Outside the tutorial, a bought slot 49 unlocks the pistol crossbow before
            // AnimalsSetUp rebuilds the rest.
            if (PrefAm >= 1)
            {
                AnimalsUnlocked[49] = true;
            }

            if (AnimalsUnlocked[49] || AmazonUnderVersion || AllUnlockedVersion)
            {
                OurAIHumanCharController.PistolCrossbowUnlocked = true;
            }
        }

        if (!DinoSafariGame && !Safari4x4Game)
        {
            // The canyon-layout variants leave the human object to the tutorial branch below and
            // to BeginCharacterMaps.
            HumanObj.SetActive(true);
        }

        //Tutorial Parts
        if (TutorialPartsObj == null)
        {
            // The tutorial parts are found by tag only if the reference is empty.
            TutorialPartsObj = GameObject.FindWithTag("TutorialParts");
        }

        if (Tutorial)
        {
            // Tutorial layout: ranger shown; tracker, animals and, for the canyon variants, the
            // whole scene hidden.
            HumanObj.SetActive(true);
            StarBurstTrackerObj.SetActive(false);
            TrackerButtonObj.SetActive(false);
            //Menu Open for tutorial
            if (DinoSafariGame || Safari4x4Game)
            {
                ScenearyItems.WholeSceneObj.SetActive(false);
            }
            AnimalsObj.SetActive(false);
        }
        //Menu Open normal game
        else
        {
            // Normal run: tutorial objects hidden, XP bar and animals shown, shop unlocks rebuilt,
            // and the day cycle that ResetStuff stopped is enabled again.
            TutorialTeasersObj.SetActive(false);
            if (DinoSafariGame || Safari4x4Game)
            {
                ScenearyItems.WholeSceneObj.SetActive(true);
            }
            TutorialObj.SetActive(false);
            if (TutorialPartsObj != null)
            {
                TutorialPartsObj.SetActive(false);
            }

            TutorialGUIObj.SetActive(false);
            XPBarAllObj.SetActive(true);
            AnimalsObj.SetActive(true);

            AnimalsSetUp();

            if (OurAIHumanCharController.PistolCrossbowUnlocked)
            {
                OurAIHumanCharController.ItemPistolCrossbowObj.SetActive(true);
            }

            DayNight.enabled = true;
        }

        // Ranger is moved onto the human again after the activation above.
        Ranger.position = OurAIHumanCharController.HumanTransform.position;

        OurShooterGameCamera.Tutorial = Tutorial;
        OurShooterGameCamera.Restart();

        CarMain.Restart();
        BikeMain.Restart();
        RiverBoatMain.Restart();

        // Each animal gets Restart, then saved stats are reloaded. Tutorial and ZombieFortress
        // runs get no new quest.
        AnimalsObj.BroadcastMessage("Restart", SendMessageOptions.DontRequireReceiver);
        PrefsUpdate();

        if (!Tutorial && !ZombieFortress)
        {
            OurQuest.NewQuest();
        }

        OurAIHumanCharController.SceneSetUp();

        SungaAwayTweenGUIObj.SetActive(false);
        SungaAwardTweenGUIObj.SetActive(false);

        InMenu = false;
        InPause = false;
        OurNGUIMessages.MapScrollOpening = false;
        OurNGUIMessages.MapScrollClosing = false;
        OurNGUIMessages.MapIsShowing = false;


        CanvasGUIObj.SetActive(true);

        FacebookBonusObj.SetActive(false);
        //tutorial menu
        if (Tutorial)
        {
            //Menu Open for tutorial
            SensitivityNo = PlayerPrefs.GetFloat("ControlsSlider");

            // A missing pref reads as 0 and is raised to 0.1. The slider shows the clamped value,
            // but the pref is not rewritten here.
            if (SensitivityNo < 0.1f)
            {
                SensitivityNo = 0.1f;
            }
            if (SensitivityNo > 0.97f)
            {
                SensitivityNo = 0.97f;
            }
            SensitivitySliderUI.value = SensitivityNo;

            if (MenuMainLoop.LowestSettings)
            {
                // With the menu's lowest settings, the tutorial teasers stay hidden.
                TutorialTeasersObj.SetActive(false);
            }
            else
            {
                TutorialTeasersObj.SetActive(true);
            }

            HorseObj.SetActive(false);
            TutorialObj.SetActive(true);
            TutorialPartsObj.SetActive(true);
            TutorialGUIObj.SetActive(true);


            if (!TVVersion)
            {
                TutorialSkipButtonObj.SetActive(true);
                TutorialSliderObj.SetActive(true);
            }

            OurStarBurstController.SetUp();

            XPBarAllObj.SetActive(false);
        }

        RadarObj.SetActive(true);

        //for first load
        iLoop = 0;

        // Clears any pending XP bonus left from the previous run.
        AwardCalc = 0;

        //if gyro off
        if (GyroOn)
        {
            // GyroOn was just reloaded by PrefsUpdate. With the gyro on, the right joystick is
            // hidden because tilting replaces it.
            JoystickRightGUIObj.SetActive(false);
        }
        else
        {
            JoystickRightGUIObj.SetActive(true);
        }
        JoystickLeftGUIObj.SetActive(true);

        // Mac, TV, Win10PC and FB builds lock and hide the cursor and drop the touch joysticks and
        // pause button. Other builds keep the pause button and only hide the cursor.
        if (MacVersion || AmazonTVVersion || AndroidTVVersion || IOSTVVersion || Win10PCVersion || FBVersion)
        {
            Cursor.visible = false;
            Cursor.lockState = CursorLockMode.Locked;

            JoystickLeftGUIObj.SetActive(false);
            JoystickRightGUIObj.SetActive(false);
            PauseButtonObj.SetActive(false);
        }
        else
        {
            PauseButtonObj.SetActive(true);
            Cursor.visible = false;
        }

        GunFireGUIObj.SetActive(true);

        //to sort out bugs after death and app pause character and bullets need it
        AnimalsObj.BroadcastMessage("UnPause", SendMessageOptions.DontRequireReceiver);
        // After UnPause, every animal also gets StartRender.
        AnimalsObj.BroadcastMessage("StartRender", SendMessageOptions.DontRequireReceiver);

        // The first drop waits 1200 to 11999 frames, about 40 to 400 seconds at the 30 fps target
        // set below. The parachute, box and all rewards start hidden.
        ParachuteOff = true;
        ParachuteCount = 0;
        ParachuteCountMax = UnityEngine.Random.Range(1200, 12000);
        ParachuteObj.SetActive(false);
        ParachuteBoxObj.SetActive(false);
        for (iLoop = 0; iLoop < 4; iLoop++)
        {
            ParachuteRewardsObj[iLoop].SetActive(false);
        }

        // Screens of aspect 1.7 and up use the default scopes; narrower screens use the box
        // scopes. For example, 16:9 is about 1.78 and gets the default, while 16:10 (1.6) and 4:3
        // (1.33) get the box.
        if (Camera.main.aspect >= 1.7)
        {
            for (iLoop = 0; iLoop < 4; iLoop++)
            {
                DefaultScopeObj[iLoop].SetActive(true);
                BoxScopeObj[iLoop].SetActive(false);
            }
        }
        else if (Camera.main.aspect >= 1.5)
        {
            for (iLoop = 0; iLoop < 4; iLoop++)
            {
                DefaultScopeObj[iLoop].SetActive(false);
                BoxScopeObj[iLoop].SetActive(true);
            }
        }
        else
        {
            for (iLoop = 0; iLoop < 4; iLoop++)
            {
                DefaultScopeObj[iLoop].SetActive(false);
                BoxScopeObj[iLoop].SetActive(true);
            }
        }
        // Background asset loading is lowered and the frame rate is targeted at 30. The frame
        // counters for the parachute, health check and tracker are measured against that rate.
        Application.backgroundLoadingPriority = ThreadPriority.Low;
        Application.targetFrameRate = 30;
        // The menu hands over control, and the scene is unpaused again after it.
        MenuMainLoop.MenuToGame();
        OurSceneController.GamePaused = false;

        OurNGUIMessages.Restart();

        MainLoopScript.enabled = true;

        OurCamera.enabled = true;

        OurCameraObj.SetActive(true);

        //w10
        if (Win10Version)
        {
            // Win10 builds request an ad now, so one can be ready when the player dies.
            MenuMainLoop.W10Ads.RequestAd();
        }
    }
    //restart
    public void AnimalsSetUp()
    {
        //check the animal is bought, and unlocked by quests
        AnimalsAliveNo = 0;

        //loop throuh all available animals
        for (iLoop = 0; iLoop < MenuMainLoop.ShopBuyChoiceObj.Length; iLoop++)
        {
            // Rebuilds AnimalsUnlocked from the ShopSQBought prefs for every shop index. A bought
            // item unlocks only if the running variant's membership array marks it; it then adds
            // to AnimalsAliveNo and switches on its quest through AnimalsQuestUnlocked. Fixed
            // slots are then turned into features on the vehicles, portal, weapons and
            // controllers, and the special-animal spawners and distance flags are reset.
            AnimalsUnlocked[iLoop] = false;

            TmpString = "ShopSQBought" + iLoop.ToString("f0");
            PrefAm = PlayerPrefs.GetInt(TmpString);

            // AmazonUnderVersion and AllUnlockedVersion treat every item as bought, but the
            // variant's membership array still applies.
            if (AmazonUnderVersion || AllUnlockedVersion)
            {
                PrefAm = 1;
            }

            if (PrefAm >= 1)
            {
                if (DinoSafariGame || Dino2Game || ZombieDinoGame)
                {
                    if (IsDinosaur[iLoop])
                    {
                        AnimalsUnlocked[iLoop] = true;
                        AnimalsAliveNo++;
                        OurQuest.AnimalQuestOn[AnimalsQuestUnlocked[iLoop]] = true;
                    }
                }

                if (Safari4x4Game || Safari2Game || ZombieSafariGame)
                {
                    if (IsSafari[iLoop])
                    {
                        AnimalsUnlocked[iLoop] = true;
                        AnimalsAliveNo++;
                        OurQuest.AnimalQuestOn[AnimalsQuestUnlocked[iLoop]] = true;
                    }
                }

                if (IceAgeGame || ZombieIceAgeGame)
                {
                    if (IsIceAge[iLoop])
                    {
                        AnimalsUnlocked[iLoop] = true;
                        AnimalsAliveNo++;
                        OurQuest.AnimalQuestOn[AnimalsQuestUnlocked[iLoop]] = true;
                    }
                }

                if (TrophyHuntGame || ZombieTrophyGame)
                {
                    if (IsTrophyHunt[iLoop])
                    {
                        AnimalsUnlocked[iLoop] = true;
                        AnimalsAliveNo++;
                        OurQuest.AnimalQuestOn[AnimalsQuestUnlocked[iLoop]] = true;
                    }
                }

                if (ZombieFortress)
                {
                    if (IsFortress[iLoop])
                    {
                        AnimalsUnlocked[iLoop] = true;
                        AnimalsAliveNo++;
                        OurQuest.AnimalQuestOn[AnimalsQuestUnlocked[iLoop]] = true;
                    }
                }

                if (AssassinGame)
                {
                    if (IsAssassin[iLoop])
                    {
                        AnimalsUnlocked[iLoop] = true;
                        AnimalsAliveNo++;
                        OurQuest.AnimalQuestOn[AnimalsQuestUnlocked[iLoop]] = true;
                    }
                }
            }
        }

        if (IceAgeGame)
        {
            // Slot 21 is locked only in IceAgeGame and unlocked in every other variant, whatever
            // was bought.
            AnimalsUnlocked[21] = false;
        }
        else
        {
            AnimalsUnlocked[21] = true;
        }

        if (ZombieGame || Safari2Game || TrophyHuntGame || DinoSafariGame || Safari4x4Game)
        {
            // Slot 34 is locked in ZombieGame, Safari2Game, TrophyHuntGame, DinoSafariGame and
            // Safari4x4Game, and unlocked otherwise.
            AnimalsUnlocked[34] = false;
        }
        else
        {
            AnimalsUnlocked[34] = true;
        }

        //CHECKS IF ITEMS ARE UNLOCKED
        //for jeep and bike respawn
        if (AnimalsUnlocked[6] || AmazonUnderVersion || AllUnlockedVersion)
        {
            // Each vehicle flag is set on both the vehicle and the map, so the map icon matches
            // whether the vehicle can appear.
            CarMain.JeepOn = true;
            OurNGUIMessages.MapJeepOn = true;
        }
        else
        {
            CarMain.JeepOn = false;
            OurNGUIMessages.MapJeepOn = false;
        }
        if (AnimalsUnlocked[17] || AmazonUnderVersion || AllUnlockedVersion)
        {
            BikeMain.BikeOn = true;
            OurNGUIMessages.MapBikeOn = true;
        }
        else
        {
            BikeMain.BikeOn = false;
            OurNGUIMessages.MapBikeOn = false;
        }

        //for horse

        if (AnimalsUnlocked[35] || AmazonUnderVersion || AllUnlockedVersion)
        {
            OurNGUIMessages.MapHorseOn = true;
        }
        else
        {
            OurNGUIMessages.MapHorseOn = false;
        }

        if (DinoSafariGame || Safari4x4Game)
        {
            // The canyon-layout variants never get the boat, whatever was bought.
            RiverBoatMain.BoatOn = false;
            OurNGUIMessages.MapBoatOn = false;
        }
        else if (AnimalsUnlocked[68] || AmazonUnderVersion || AllUnlockedVersion)
        {
            RiverBoatMain.BoatOn = true;
            OurNGUIMessages.MapBoatOn = true;
        }
        else
        {
            RiverBoatMain.BoatOn = false;
            OurNGUIMessages.MapBoatOn = false;
        }

        if (AssassinGame || Dino2Game || IceAgeGame || ZombieDinoGame || DinoSafariGame)
        {
            // Second portal check, listing Assassin, Dino2, IceAge, ZombieDino and DinoSafari.
            if (AnimalsUnlocked[36] || AmazonUnderVersion || AllUnlockedVersion)
            {
                OurAIPortalMirror.PortalActivate = true;
                OurAIHumanCharController.PortalUnlocked = true;
            }
            else
            {
                OurAIPortalMirror.PortalActivate = false;
                OurAIHumanCharController.PortalUnlocked = false;
            }
        }
        if (AnimalsUnlocked[37] || AmazonUnderVersion || AllUnlockedVersion)
        {
            OurQuest.BuildIBaughtPickAxe = true;
        }
        else
        {
            OurQuest.BuildIBaughtPickAxe = false;
        }
        if (AnimalsUnlocked[39] || AmazonUnderVersion || AllUnlockedVersion)//unlimited ammo,all guns
        {
            // With unlimited clips, the clip counter is hidden. This method does not show it again
            // when the unlock is absent.
            OurWeaponStateController.UnlimitedClips = true;
            ClipsNoAmountObj.SetActive(false);//not applicable
        }
        else
        {
            OurWeaponStateController.UnlimitedClips = false;
        }

        //unlimited gas
        if (AnimalsUnlocked[40] || AmazonUnderVersion || AllUnlockedVersion)
        {
            // Unlimited gas is only ever switched on here; a run without slot 40 keeps whatever
            // the vehicles already hold.
            BikeMain.UnlimtedGas = true;
            CarMain.UnlimtedGas = true;
        }

        if (AnimalsUnlocked[41] || AmazonUnderVersion || AllUnlockedVersion)//medikits
        {
            OurAIHumanCharController.MediKitsUnlocked = true;
        }
        else
        {
            OurAIHumanCharController.MediKitsUnlocked = false;
        }

        if (AssassinGame || Dino2Game || IceAgeGame || TrophyHuntGame || Safari2Game || ZombieGame)
        {
            if (AnimalsUnlocked[42]
                || AmazonUnderVersion || AllUnlockedVersion)
            {
                OurAIHumanCharController.ZipLineUnlocked = true;
            }
            else
            {
                OurAIHumanCharController.ZipLineUnlocked = false;
            }
        }


        //Gas Cans
        if (AnimalsUnlocked[44] || AmazonUnderVersion || AllUnlockedVersion)
        {
            OurAIHumanCharController.GasCanisterUnlocked = true;
        }
        else
        {
            OurAIHumanCharController.GasCanisterUnlocked = false;
        }

        //Prox mines
        if (AnimalsUnlocked[45] || AmazonUnderVersion || AllUnlockedVersion)
        {
            // Three mines are stored the first time mines unlock (when the controller still
            // reports them locked) and on every run in AmazonUnderVersion.
            if (OurAIHumanCharController.MinesUnlocked == false
                || AmazonUnderVersion)
            {
                PlayerPrefs.SetInt("ProxMineCount", 3);
            }
            OurAIHumanCharController.MinesUnlocked = true;
        }
        else
        {
            OurAIHumanCharController.MinesUnlocked = false;
        }

        //pistol
        PrefAm = PlayerPrefs.GetInt("ShopSQBought49");
        // The pistol crossbow pref is read again, because the loop above reset slot 49 unless the
        // variant's array marks it.
        if (PrefAm >= 1)
        {
            AnimalsUnlocked[49] = true;
        }

        if (AnimalsUnlocked[65] || AmazonUnderVersion || AllUnlockedVersion)
        {
            OurAIHumanCharController.UnlimitedLogsUnlocked = true;
        }
        else
        {
            OurAIHumanCharController.UnlimitedLogsUnlocked = false;
        }

        if (AnimalsUnlocked[71] || AmazonUnderVersion || AllUnlockedVersion)
        {
            OurAIHumanCharController.NightVisonUnlocked = true;
        }
        else
        {
            OurAIHumanCharController.NightVisonUnlocked = false;
        }

        if (AmazonUnderVersion || AllUnlockedVersion)
        {
            // Forced-unlock builds get 5 crossbow arrows stored on every run.
            PlayerPrefs.SetInt("CrossbowArrowsNo", 5);
        }
        if (AnimalsUnlocked[49] || AmazonUnderVersion || AllUnlockedVersion)
        {
            OurAIHumanCharController.PistolCrossbowUnlocked = true;
        }
        else
        {
            OurAIHumanCharController.PistolCrossbowUnlocked = false;
        }

        //tracker
        if (AnimalsUnlocked[63] || AmazonUnderVersion || AllUnlockedVersion)
        {
            // An unlocked tracker shows only its button; the tracker object appears when
            // TrackerToggle turns it on.
            StarBurstTrackerUnlocked = true;
            StarBurstTrackerObj.SetActive(false);
            TrackerButtonObj.SetActive(true);
        }
        else
        {
            StarBurstTrackerUnlocked = false;
            StarBurstTrackerObj.SetActive(false);
            TrackerButtonObj.SetActive(false);
        }

        //Insectorsaurus
        OurSceneController.InsectorsaurusDeadCount = 0;
        // Dead counts reset and new spawns and destinations are picked for each special animal
        // type.
        OurSceneController.NewInsectorsaurusSpawn();
        OurSceneController.NewInsectorsaurusDest();

        OurSceneController.MallardDeadCount = 0;
        OurSceneController.NewMallardSpawn();
        OurSceneController.NewMallardDest();

        OurSceneController.BeeDeadCount = 0;
        OurSceneController.NewBeeSpawn();
        OurSceneController.NewBeeDest();

        OurSceneController.RaptorDeadCount = 0;
        OurSceneController.NewSpawn();

        OurSceneController.VelociraptorDeadCount = 0;
        OurSceneController.NewVelociraptorSpawn();

        // Every dangerous animal starts marked as too far away, so the health bar stays hidden
        // until one reports that it is close.
        PlesIsTooFar = true;
        CrocIsTooFar = true;
        PteroEagleTooFar = true;
        for (iLoop = 0; iLoop < 5; iLoop++)
        {
            BeeIsTooFar[iLoop] = true;
        }
        for (iLoop = 0; iLoop < 3; iLoop++)
        {
            InsIsTooFar[iLoop] = true;
        }
        for (iLoop = 0; iLoop < 5; iLoop++)
        {
            VelIsTooFar[iLoop] = true;
        }
        for (iLoop = 0; iLoop < 5; iLoop++)
        {
            DunkleIsTooFar[iLoop] = true;
        }
        for (iLoop = 0; iLoop < 4; iLoop++)
        {
            MalIsTooFar[iLoop] = true;
        }
        for (iLoop = 0; iLoop < 12; iLoop++)
        {
            ScarbIsTooFar[iLoop] = true;
        }
    }

    public void LateUpdate()
    {
        // Nothing is tracked while the menu is open.
        if (InMenu)
        {
            return;
        }

        //object same position in game as this radar camra
        RadarTransform.position = Ranger.position;
        // The radar sits 40 units along its own down axis from Ranger. TransformDirection uses the
        // rotation from the previous frame, since the new yaw is applied on the next line.
        RadarTransform.position += RadarTransform.TransformDirection(-Vector3.up * 40);
        RadarTransform.rotation = Quaternion.Euler(0, RadarLookAtTransform.eulerAngles.y, 0);

        if (DinoSafariGame || Safari4x4Game)
        {
            // The needle matching the map chosen in Awake turns toward NorthTrans.
            RadarNorthLightTrans.LookAt(NorthTrans);
        }
        else
        {
            RadarNorthTrans.LookAt(NorthTrans);
        }
    }

    //updates
    public void Update()
    {
        if (InMenu)
        {
            return;
        }
        // One-shot recording setup; see the RecordVideo field.
        if (RecordVideo)
        {
            ETCInput.SetControlVisible("Joystick Left Movement", false);
            ETCInput.SetControlVisible("Joystick Right Viewing", false);
            QualitySettings.shadowDistance = 25;
            QualitySettings.lodBias = 6;

            RecordVideo = false;
        }
        // Runs every in-game frame, so each counter below counts frames, not seconds.
        ParachuteUpdate();
        HealthCheck();

        // The tracker is sent off from the ranger again every 3 s (90 frames at 30 fps).
        StarburstCount++;
        if (StarburstCount >= 90) { StarburstCount = 0; TrackerUpdate(); }
    }

    #region Tracker
    public void TrackerToggle()
    {
        // The symbols are hidden first and then only the matching one is shown, so the on and off
        // symbols never appear together.
        StarBurstTrackerOn = !StarBurstTrackerOn;//boolean
        TrackerSymbolOn.SetActive(false);
        TrackerSymbolOff.SetActive(false);
        if (StarBurstTrackerOn)
        {
            TrackerSymbolOn.SetActive(true);
            StarBurstTrackerObj.SetActive(true);
        }
        else
        {
            TrackerSymbolOff.SetActive(true);
            StarBurstTrackerObj.SetActive(false);
        }

        if (StarBurstTrackerOn)
        {
            // Turning on sends the agent to the last stored destination. TrackerUpdate gives it a
            // fresh start and target within 90 frames.
            StarBurstNavMeshAgent.enabled = true;
            StarBurstNavMeshAgent.SetDestination(StarBurstNavDest);
        }
    }
    //
    public void TrackerUpdate()
    {
        // Every 90 frames, while not in the tutorial, the star burst is stopped, placed on Ranger
        // with its rotation, and sent toward TrackerTargetTransform. isStopped is set before the
        // teleport and cleared after the new destination, so the agent does not keep walking its
        // old path.
        if (!Tutorial && StarBurstTrackerOn)
        {
            StarBurstNavMeshAgent.isStopped = true;

            StarBurstTransform.position = Ranger.position;
            StarBurstTransform.rotation = Ranger.rotation;

            StarBurstNavDest = TrackerTargetTransform.position;

            StarBurstObj.SetActive(true);//probably already on
            StarBurstNavMeshAgent.destination = StarBurstNavDest;
            StarBurstNavMeshAgent.isStopped = false;
        }
    }
    #endregion

    //parachute
    public void ParachuteUpdate()
    {
        // Nothing happens in the tutorial or while the ranger is dead; all timers freeze.
        if (Tutorial || OurAIHumanCharController.RangerDead)
        {
            return;
        }
        //skydive
        if (ParachuteOff)
        {
            // After ParachuteCountMax frames a new parachute appears and the next wait is drawn
            // from 1000 to 9999 frames. Note that this counter keeps running while a shot box is
            // still exploding.
            ParachuteCount++;
            if (ParachuteCount >= ParachuteCountMax)
            {
                ParachuteOff = false;
                ParachuteShot = false;

                ParachuteObj.SetActive(true);

                ParachuteLayer1Obj.SetActive(true);
                ParachuteLayer2Obj.SetActive(true);
                ParachuteBoxObj.SetActive(false);
                ParachuteCount = 0;
                ParachuteCountMax = UnityEngine.Random.Range(1000, 10000);

                // The drop starts at height 150 over a random spot: x -140 to 109 and z -25 to 44
                // in the canyon variants, or x 30 to 499 and z 0 to 449 elsewhere.
                ParachuteTransform.position = new Vector3(
                    ParachuteTransform.position.x,
                   150,
                   ParachuteTransform.position.z);
                if (DinoSafariGame || Safari4x4Game)
                {
                    ParachuteTransform.position = new Vector3(
                        UnityEngine.Random.Range(-140, 110),
                       ParachuteTransform.position.y,
                       UnityEngine.Random.Range(-25, 45));
                }
                else
                {
                    ParachuteTransform.position = new Vector3(
                       UnityEngine.Random.Range(30, 500),
                      ParachuteTransform.position.y,
                      UnityEngine.Random.Range(0, 450));
                }
            }
        }
        //Ski dive in the air
        if (ParachuteShot)
        {
            // 321 frames after a hit, about 10.7 seconds at 30 fps, the box and parachute are
            // hidden and the wait for the next drop resumes.
            ParachuteExplodeCount++;
            if (ParachuteExplodeCount > 320)
            {
                ParachuteShot = false;
                ParachuteOff = true;
                ParachuteBoxObj.SetActive(false);
                ParachuteObj.SetActive(false);
            }
        }

        //for pickup
        for (int rewardNo = 0; rewardNo < 4; rewardNo++)
        {
            //if its active
            if (ParachuteRewardsObj[rewardNo].activeSelf)
            {
                // A reward within 1.25 units of Ranger is picked up once: it is hidden at once so
                // the next frame cannot collect it again, and the slot number decides the item.
                PlayerDistance = Vector3.Distance(ParachuteRewardsTransform[rewardNo].position,
                Ranger.position);

                if (PlayerDistance < 1.25f)
                {
                    ParachuteRewardsObj[rewardNo].SetActive(false);
                    //PickUpGunClip
                    if (rewardNo == 0)
                    {
                        OurAIHumanCharController.PickUpGunClip();
                    }
                    //PickUpGasCan
                    if (rewardNo == 1)
                    {
                        OurAIHumanCharController.PickUpGasCan();
                    }
                    //PickUpMediKit()
                    if (rewardNo == 2)
                    {
                        OurAIHumanCharController.PickUpMediKit();
                    }
                    if (rewardNo == 3)
                    {
                        OurAIHumanCharController.PickUpPistolArrows();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Turns a hit parachute into a breaking box. A second hit while ParachuteShot is set is
    /// ignored.
    /// </summary>
    public void ParachuteExplode()
    {
        if (!ParachuteShot)
        {
            ParachuteShot = true;
            ParachuteExplodeCount = 0;
            ParachuteBoxObj.SetActive(true);
            ParachuteLayer1Obj.SetActive(false);
            ParachuteLayer2Obj.SetActive(false);

            // The box is placed at its start point, and the rewards spawn 2 units above that
            // point.
            ParachuteBoxTransform.position = ParachuteBoxStartTrans.position;

            ParachuteStartTrans.position = ParachuteBoxStartTrans.position;
            ParachuteStartTrans.position = new Vector3(
                ParachuteStartTrans.position.x,
                ParachuteStartTrans.position.y + 2,
                ParachuteStartTrans.position.z);

            for (iLoop = 0; iLoop < 4; iLoop++)
            {
                ParachuteRewardsObj[iLoop].SetActive(false);
            }
            //Number of rewards in each chest
            rewardCount = UnityEngine.Random.Range(1, 4);
            // Random.Range(1, 4) gives 1 to 3 rewards, and slots are filled from 0 upward. For
            // example, 2 gives a gun clip and a gas can.
            for (int rewardNo = 0; rewardNo < rewardCount; rewardNo++)
            {
                ParachuteRewardsObj[rewardNo].SetActive(true);
                // Velocity, position and rotation are reset before the force, so nothing carries
                // over from an earlier drop.
                ParachuteRewardsRigidbody[rewardNo].velocity = new Vector3(0, 0, 0);
                ParachuteRewardsTransform[rewardNo].localPosition = Vector3.zero;
                ParachuteRewardsTransform[rewardNo].rotation = Quaternion.Euler(new Vector3(
                    UnityEngine.Random.Range(0, 360),
                    UnityEngine.Random.Range(0, 360),
                    UnityEngine.Random.Range(0, 360)));
                ParachuteRewardsTransform[rewardNo].position = ParachuteStartTrans.position;

                // Force is 400 to 749 from the spawn point, with radius 3 and an upward modifier
                // of 4, so rewards are thrown up and out.
                ParachuteRewardsRigidbody[rewardNo].AddExplosionForce(
                    UnityEngine.Random.Range(400, 750),
                    ParachuteStartTrans.position,
                    3,
                    4);
            }

            //box parts
            for (iLoop = 0; iLoop < 12; iLoop++)
            {
                // The 12 box pieces are reset and pushed with a weaker force of 80 to 249 and only
                // a small upward lift.
                ParachuteBoxPartsRigidbody[iLoop].velocity = new Vector3(0, 0, 0);
                ParachuteBoxPartsTransform[iLoop].localPosition = Vector3.zero;
                ParachuteBoxPartsTransform[iLoop].rotation = Quaternion.Euler(new Vector3(
                    0, 0, 0));
                ParachuteBoxPartsRigidbody[iLoop].AddExplosionForce(
                    UnityEngine.Random.Range(80, 250),
                    ParachuteBoxStartTrans.position,
                    3,
                    0.3f);
            }
        }
    }

    //health minus
    public void HealthMinus(int AnimalDamge)
    {
        // Damage is taken from the stored health. For example, stored 40 with 15 damage gives 25,
        // while 50 damage clamps to 0 and calls OnDie.
        HealthBarNo = PlayerPrefs.GetInt("HealthBarNoAmount");

        // The hit sound restarts only when it is not already playing, so rapid hits do not stack
        // it.
        if (!HumanHitSound.isPlaying)
        {
            HumanHitSound.Play();
        }

        HealthBarNo -= AnimalDamge;

        if (HealthBarNo <= 0) { HealthBarNo = 0; }

        PlayerPrefs.SetInt("HealthBarNoAmount", HealthBarNo);

        HealthPercentLabel.text = HealthBarNo.ToString("f0") + "%";

        //slider
        HealthBarTransform.localScale = new Vector3(
            HealthBarNo,
            HealthBarTransform.localScale.y,
            HealthBarTransform.localScale.z);

        //die
        if (HealthBarNo <= 0) { OurAIHumanCharController.OnDie(); }
        // The new health is saved at once, so a quit after a hit keeps it.
        PlayerPrefs.Save();
    }

    ///Continue or die function
    public void BloodFinished()
    {
        // Builds the continue-or-die screen after the blood effect ends. It starts on the die
        // option and switches to the ad option when a rewarded video can play. Platform checks
        // then run in order, and a later one overrides an earlier one.
        BloodSplashGUIObj.SetActive(false);
        BloodSlashGUIObj.SetActive(false);

        SungaAwayTweenGUIObj.SetActive(true);

        ContinueAdObj.SetActive(false);
        ContinueDieObj.SetActive(true);
        ContinueObj.SetActive(true);
        //if no ads available then activate the other one
        if (!MenuMainLoop.GameADCAdManager.VideoAvailable
            && LoadMainLoop != null)//editor?
        {
            // With no GameADC video and a loader present, ChartboostManager is asked to check. If
            // that also has nothing and this is a TV build, the TV controls focus the no-offer
            // button.
            MenuMainLoop.ChartboostManager.DieVideoAvailableCheck();
            if (!MenuMainLoop.ChartboostManager.DieRewardedVideoAvailable && TVVersion)
            {
                TVControlsGame.DieNoOfferButtonActivate();
            }
        }
        // Any ready provider shows the ad option, but only when the loader exists.
        if ((LoadMainLoop != null)
            && (MenuMainLoop.GameADCAdManager.VideoAvailable
            || MenuMainLoop.ChartboostManager.DieRewardedVideoAvailable
            || MenuMainLoop.OurAds.GoogleVideoAdAvailable))
        {
            ContinueAdObj.SetActive(true);
            ContinueDieObj.SetActive(false);

            if (TVVersion)
            {
                TVControlsGame.DieYesButtonActivate();
            }
        }

        // Win10 builds show the ad option when either of their own ad sources is ready.
        if (Win10Version)
        {
            if (MenuMainLoop.W10Ads.isMicroSoftReadyAd || MenuMainLoop.W10Ads.isVungleReadyAd)
            {
                ContinueAdObj.SetActive(true);
                ContinueDieObj.SetActive(false);
            }
        }

        // Desktop builds free the cursor so the buttons can be clicked.
        if (MacVersion || Win10PCVersion || FBVersion)
        {
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;
        }

        if (IOSTVVersion)
        {
            // IOSTV builds always end on the die option.
            ContinueAdObj.SetActive(false);
            ContinueDieObj.SetActive(true);

            if (TVVersion)
            {
                TVControlsGame.DieNoOfferButtonActivate();
            }
        }

        if (Application.isEditor)
        {
            // The editor frees the cursor and shows the die option.
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;

            ContinueAdObj.SetActive(false);
            ContinueDieObj.SetActive(true);

            if (TVVersion)
            {
                TVControlsGame.DieNoOfferButtonActivate();
            }
        }

        //for WebGL
        if (FBVersion && FBWebGLVersion)
        {
            // FB WebGL builds end on the ad option, since PlayDieAd sends them to LifeStreetAds.
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;

            ContinueAdObj.SetActive(true);
            ContinueDieObj.SetActive(false);
        }

    }

    //for animal health too far close
    public void HealthCheck()
    {
        // Runs every in-game frame. While the scene is paused the health GUI is hidden and nothing
        // else happens.
        if (OurSceneController.GamePaused) { HealthAllObj.SetActive(false); return; }

        HealthCheckedYes = false;

        // The counter cycles 1 to 60, and each dangerous group is tested on its own step (1, 3, 5,
        // 9, 15, 20, 27, 35, 45), so each group is checked once every 60 frames.
        HealthCheckNo++;
        if (HealthCheckNo > 60) { HealthCheckNo = 1; }
        if (HealthCheckNo == 1 && !CrocIsTooFar) { HealthCheckedYes = true; }
        if (HealthCheckNo == 3 && !PteroEagleTooFar) { HealthCheckedYes = true; }
        if (HealthCheckNo == 5)
            for (int animalNo = 0; animalNo < 5; animalNo++) { if (!BeeIsTooFar[animalNo]) { HealthCheckedYes = true; } }
        if (HealthCheckNo == 9 && !PlesIsTooFar) { HealthCheckedYes = true; }
        if (HealthCheckNo == 15)
            for (int animalNo = 0; animalNo < 3; animalNo++) { if (!InsIsTooFar[animalNo]) { HealthCheckedYes = true; } }
        if (HealthCheckNo == 20)
            for (int animalNo = 0; animalNo < 5; animalNo++) { if (!VelIsTooFar[animalNo]) { HealthCheckedYes = true; } }
        if (HealthCheckNo == 27)
            for (int animalNo = 0; animalNo < 4; animalNo++) { if (!MalIsTooFar[animalNo]) { HealthCheckedYes = true; } }
        if (HealthCheckNo == 35)
            for (int animalNo = 0; animalNo < 5; animalNo++) { if (!DunkleIsTooFar[animalNo]) { HealthCheckedYes = true; } }
        if (HealthCheckNo == 45)
            for (int animalNo = 0; animalNo < 12; animalNo++) { if (!ScarbIsTooFar[animalNo]) { HealthCheckedYes = true; } }


        if (HealthCheckedYes)
        {
            // A close animal shows the health GUI and restarts the hide countdown. With medikits
            // unlocked (slot 41), the medikit count is hidden.
            HealthAllObj.SetActive(true);
            if (AnimalsUnlocked[41])
            {
                MediKitsAmountObj.SetActive(false);
            }
            HealthAppearCount = 0;
        }
        else
        {
            //count for animal too far
            if (HealthAppearCount < 150)
            {
                HealthAppearCount++;
            }
            if (HealthAppearCount == 125)
            {
                HealthAllObj.SetActive(false);
            }
        }
    }

    public void HealthTempShow()
    {
        // Shows the health GUI and restarts the same countdown, so HealthCheck hides it again 125
        // frames later unless an animal is close.
        HealthAllObj.SetActive(true);

        if (AnimalsUnlocked[41])
        {
            MediKitsAmountObj.SetActive(false);
        }
        HealthAppearCount = 0;
    }

    //some animal was shot
    public void ShotSomething()
    {
        // Starts the award tween; AwardTweenerFinished turns the award into XP when the tween
        // ends.
        SungaAwardTweenGUIObj.SetActive(true);
    }

    public void StatsSetUp(int AnimalKill)
    {
        // Only flushes pending PlayerPrefs writes to disk.
        PlayerPrefs.Save();
    }

    public void AwayZombieTweenerBegin()
    {
        // The zombie variant of the away tween defaults to 1 XP when nothing was set.
        if (AwardMinusCalc == 0) { AwardMinusCalc = 1; }

        SungaAwayLabel.text = "-" + AwardMinusCalc.ToString("f0") + "XP";
        SungaAwayTweenGUIObj.SetActive(true);
    }

    public void AwayTweenerBegin()
    {
        // The normal away tween defaults to 5 XP. Both Begin methods leave AwardMinusCalc nonzero,
        // so the label shows what AwayTweenerFinished will take.
        if (AwardMinusCalc == 0) { AwardMinusCalc = 5; }

        SungaAwayLabel.text = "-" + AwardMinusCalc.ToString("f0") + "XP";
        SungaAwayTweenGUIObj.SetActive(true);
    }

    //award finsihed get more stuff
    public void AwardTweenerFinished()
    {
        // Example: XPBarFloatNo 99 and AwardCalc 0. AwardCalc becomes 1, the total reaches 100,
        // and XPBarNo wraps to 0 with one more sunga. The bar, label and prefs are updated and
        // saved.
        SungaAwardTweenGUIObj.SetActive(false);

        AwardCalc++;

        XPLoadedSound.Play();

        XPBarFloatNo += AwardCalc;
        XPBarNo = Mathf.FloorToInt(XPBarFloatNo);
        if (XPBarNo >= 100)
        {
            XPBarNo -= 100;
            XPBarFloatNo = XPBarNo;
            SungaAmount++;
            PlayerPrefs.SetInt("SungaAmount", SungaAmount);
        }
        AwardCalc = 0;
        XPSungaLabel.text = SungaAmount.ToString("f0");
        PlayerPrefs.SetInt("XPBarNoAmount", XPBarNo);
        PlayerPrefs.SetFloat("XPBarFloatNo", XPBarFloatNo);

        XPPercentLabel.text = XPBarNo.ToString("f0") + "%";

        //slider
        XPBarTransform.localScale = new Vector3(
            XPBarNo,
            XPBarTransform.localScale.y,
            XPBarTransform.localScale.z);

        PlayerPrefs.Save();
    }

    //end
    public void AwayTweenerFinished()
    {
        //reduce xp bar stuff and save it
        SungaAwayTweenGUIObj.SetActive(false);

        // Example: XPBarFloatNo 3.0 minus 5 gives -2, which floors to -2 and is clamped so both
        // values are 0. XP never goes negative, and a sunga is never taken back.
        if (AwardMinusCalc == 0) { AwardMinusCalc = 1; }

        XPBarFloatNo -= AwardMinusCalc;
        XPBarNo = Mathf.FloorToInt(XPBarFloatNo);
        if (XPBarNo <= 0)
        {
            XPBarNo = 0;
            XPBarFloatNo = 0;
        }
        PlayerPrefs.SetInt("XPBarNoAmount", XPBarNo);
        PlayerPrefs.SetFloat("XPBarFloatNo", XPBarFloatNo);

        XPPercentLabel.text = XPBarNo.ToString("f0") + "%";

        //slider
        XPBarTransform.localScale = new Vector3(
            XPBarNo,
            XPBarTransform.localScale.y,
            XPBarTransform.localScale.z);

        PlayerPrefs.Save();
    }
}
