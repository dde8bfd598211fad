/*
 * Runs the pause map shown on an animated scroll. A pause input or PauseClicked starts the "open"
 * clip, and Update then steps through opening, fully open, closing and idle states held in
 * MapScrollOpening, MapScrollClosing and MapIsShowing. While the map is up, MapUpdatePositions
 * copies the world positions of the current mode's animals onto map markers at fixed heights,
 * finding those animals by tag and child name when first needed. PauseResumeClicked, also reached
 * through QuestClicked, starts the "Close" clip, and Update restores fog, animals and the
 * platform's touch or TV HUD once that clip stops. Restart resets the same state at once, with no
 * animation.
 */
using System.Collections;
using UnityEngine;
using Rewired;

/// <summary>
/// Nearly every reference below is set in the Inspector and used without a null check, so an
/// unassigned GUI object or script throws when its branch runs. Only the animal source transforms,
/// the area roots and the MapGCObj entries are null-tested.
/// </summary>
public class NGUIMessages : MonoBehaviour
{
    /// <summary>
    /// Fetched in Awake from playerId. Update polls its "B" and "Map" actions, so it has to be set
    /// before the first Update.
    /// </summary>
    public Rewired.Player player;
    /// <summary>
    /// Passed to ReInput.players.GetPlayer only in Awake, so changing it later has no effect.
    /// </summary>
    public int playerId = 0;

    /// <summary>
    /// Restart overwrites this from OurSceneController.MobileVersion, so an Inspector value lasts
    /// only until the first Restart.
    /// </summary>
    public bool MobileVersion = false;
    [Header ("Map Scroll")]
    public GameObject MapObj;
    public GameObject MapQuestObj;
    public GameObject MapScrollObj;
    /// <summary>
    /// Must hold clips named exactly "open" and "Close", with that capitalisation, because Update
    /// looks both up by string to read their playing state and normalized time.
    /// </summary>
    public Animation MapScrollAnimation;
    /// <summary>
    /// True from the frame the open clip passes 60 percent until the close clip stops. While it is
    /// true, Update refreshes marker positions every frame and ignores the pause inputs.
    /// </summary>
    public bool MapIsShowing = false;
    /// <summary>
    /// Update tests this before MapScrollClosing. PauseResumeClicked clears it in the same step
    /// that sets closing, so only one of the two branches is live at a time.
    /// </summary>
    public bool MapScrollOpening = false;
    /// <summary>
    /// Set by PauseResumeClicked and cleared by Update once the "Close" clip has stopped, which is
    /// the moment the game HUD is restored.
    /// </summary>
    public bool MapScrollClosing = false;
    /// <summary>
    /// Parent of the map markers. Activated when the open clip finishes and deactivated at the
    /// start of a resume.
    /// </summary>
    public GameObject MapAllObjects;
    public GameObject HomeButtonObj;
    /// <summary>
    /// Hidden on resume unless a tutorial is running on a non-TV build.
    /// </summary>
    public GameObject TutorialSkipButtonObj;
    public GameObject MapCamera;
    /// <summary>
    /// These flags are not set in this class. When the map finishes opening outside the tutorial,
    /// each one shows or hides its vehicle icon. In the ice age mode MapBikeOn drives the skidoo
    /// icon instead of the bike icon.
    /// </summary>
    public bool MapHorseOn = false;
    public bool MapBikeOn = false;
    public bool MapJeepOn = false;
    public bool MapBoatOn = false;
    public bool MapAircraftOn = false;
    /// <summary>
    /// Vehicle icons. All six are hidden in the tutorial, on resume and on Restart, and shown
    /// according to the flags above when opening ends.
    /// </summary>
    public GameObject MapHorseObj;
    public GameObject MapBikeObj;
    public GameObject MapJeepObj;
    public GameObject MapSkidooObj;
    public GameObject MapBoatObj;
    public GameObject MapAircraftObj;
    [Header ("Map Actual Links")]
    public Transform MapAssassinTransform;
    public Transform MapRangerTransform;
    public Transform MapJeepTransform;
    public Transform MapBikeTransform;
    public Transform MapHorseTransform;
    public Transform MapSkidooTransform;
    public Transform MapBoatTransform;
    public Transform MapAircraftTransform;
    [Header ("Safari")]
    public Transform MapElephantTransform;
    public Transform MapGiraffeTransform;
    public Transform MapReedBuckTransform;
    public Transform MapWildeBeastTransform;
    public Transform MapZebraTransform;
    public Transform MapRhinoTransform;
    public Transform MapLionTransform;
    public Transform MapLionessTransform;
    public Transform MapLemurTransform;
    public Transform MapOstrichTransform;
    public Transform MapWarthogTransform;
    public Transform MapBuffaloTransform;
    /// <summary>
    /// Filled under the IceAgeAnimals root. The bear and wolf fields are also filled under the
    /// TrophyAnimals root in the trophy modes; once set, they are never searched again.
    /// </summary>
    [Header("Ice Age")]
    public Transform MapBearTransform;
    public Transform MapWolfTransform;
    public Transform MapMammothTransform;
    public Transform MapMegalocerosTransform;
    public Transform MapSabertoothTransform;
    public Transform MapWoolyRhinoTransform;
    public Transform MapDoedicurusTransform;
    public Transform MapDiatrymaTransform;
    [Header ("Map Dinosaur")]
    public Transform MapDilophosaurusTransform;
    public Transform MapTRexTransform;
    public Transform MapTriceratopsTransform;
    public Transform MapParasaurolohusTransform;
    public Transform MapEuoplocephalusTransform;
    public Transform MapSpinosaurusTransform;
    public Transform MapDimetrodonTransform;
    [Header ("Map Trophy")]
    public Transform MapBadgerTransform;
    public Transform MapBisonTransform;
    public Transform MapFoxTransform;
    public Transform MapMallardTransform;
    public Transform MapMooseTransform;
    public Transform MapSquirrelTransform;
    public Transform MapStagTransform;
    public Transform MapWildBoarTransform;
    [Header ("Map Placements")]
    public Transform MapGCAssassinTransform;
    public Transform MapGCRangerTransform;
    public Transform MapGCJeepTransform;
    public Transform MapGCBikeTransform;
    public Transform MapGCHorseTransform;
    public Transform MapGCSkidooTransform;
    public Transform MapGCBoatTransform;	
    public Transform MapGCAircraftTransform;
    /// <summary>
    /// After opening, only one of these two is active, chosen by OurMainLoop.AssassinGame.
    /// </summary>
    public GameObject MapGCAssassinObj;
    public GameObject MapGCRangerObj;
    [Header ("Map Safari")]
    public Transform MapGCElephantTransform;
    public Transform MapGCGiraffeTransform;
    public Transform MapGCReedBuckTransform;
    public Transform MapGCWildeBeastTransform;
    public Transform MapGCZebraTransform;
    public Transform MapGCRhinoTransform;
    public Transform MapGCLionTransform;
    public Transform MapGCLionessTransform;
    public Transform MapGCLemurTransform;
    public Transform MapGCOstrichTransform;
    public Transform MapGCWarthogTransform;
    public Transform MapGCBuffaloTransform;
    [Header("Map Ice Age")]
    public Transform MapGCBearTransform;
    public Transform MapGCWolfTransform;
    public Transform MapGCMammothTransform;
    public Transform MapGCMegalocerosTransform;
    public Transform MapGCSabertoothTransform;
    public Transform MapGCWoolyRhinoTransform;
    public Transform MapGCDoedicurusTransform;
    public Transform MapGCDiatrymaTransform;
    [Header ("Map Dinosaur")]
    public Transform MapGCDilophosaurusTransform;
    public Transform MapGCTRexTransform;
    public Transform MapGCTriceratopsTransform;
    public Transform MapGCParasaurolohusTransform;
    public Transform MapGCEuoplocephalusTransform;
    public Transform MapGCSpinosaurusTransform;
    public Transform MapGCDimetrodonTransform;
    [Header ("Map Trophy")]	
    public Transform MapGCBadgerTransform;
    public Transform MapGCBisonTransform;
    public Transform MapGCFoxTransform;
    public Transform MapGCMallardTransform;
    public Transform MapGCMooseTransform;
    public Transform MapGCSquirrelTransform;
    public Transform MapGCStagTransform;
    public Transform MapGCWildBoarTransform;
    [Header ("Globals")]
    public int MapUpdateCount = 0;
    /// <summary>
    /// Counter shared by the three MapGCObj loops. Each loop resets it to 1 before use.
    /// </summary>
    int iLoop;
    public bool GyroOn = false;

    /// <summary>
    /// Records whether the aim target was visible when the pause began. It is captured before
    /// PauseClicked hides the target.
    /// </summary>
    public bool WasGunAimTargetOn;

    public Camera GameCamera;
    /// <summary>
    /// Field of view saved by PauseClicked before it forces 60. The closing branch puts it back
    /// only while the jeep rifle is in use.
    /// </summary>
    public float GameCameraOldView;

    /// <summary>
    /// Switched to world space only while the map is fully open, and set back to screen space
    /// overlay on resume and on Restart.
    /// </summary>
    public Canvas CameraUICanvas;
    /// <summary>
    /// Animal markers indexed by quest number. The bulk-hide loops walk indices 1 to 35 only, so
    /// the array needs at least 36 entries and those loops never touch index 0.
    /// OurQuest.AnimalQuestNo must be a valid index when the map finishes opening.
    /// </summary>
    public GameObject[] MapGCObj = new GameObject[36];
    /// <summary>
    /// Fog start distance saved when the map appears. The fog start is set to 0 while the map
    /// shows, and this value is restored when the close clip stops.
    /// </summary>
    float FogPreviousStartNo;
    [Header ("GUI")]	
    public GameObject TutorialSliderGUIObj;
    public GameObject WeaponsGUIObj;
    public GameObject GunFireObj;
    public GameObject GunAimTarget;	
    public GameObject JoyLeftObj;
    public GameObject JoyRightObj;
    /// <summary>
    /// Rifle and scope HUD pieces. They are hidden on pause and shown again after closing only
    /// while OurJeep.JeepPickRiffle is set.
    /// </summary>
    public GameObject RiffleAllObj;
    public GameObject ScopeHDObj;
    public GameObject SliderZoomObj;
    public GameObject JeepZoom;
    public GameObject JeepZoomOut;
    /// <summary>
    /// Leave-vehicle buttons. All are hidden on pause, and each is shown after closing only when
    /// its own vehicle is in use.
    /// </summary>
    public GameObject WalkButtonBike;
    public GameObject WalkButtonJeep;
    public GameObject WalkButtonHorse;
    public GameObject WalkButtonBoat;
    public GameObject DriverSteerGUIObj;
    public GameObject BrakeGoGUIObj;
    [Header ("Area's")]
    public GameObject GameSafariObj;
    public GameObject GameIceAgeObj;
    public GameObject GameDinoObj;	
    public GameObject GameTrophyObj;
    [Header ("Animals Parent")]
    public GameObject AnimalsObj;
    [Header ("Sounds")]
    public AudioSource ButtonSound;
    public AudioSource ScrollSound;	
    [Header ("Outside Scripts")]
    public MainLoop OurMainLoop;
    public FadeTweener FadeTweener;
    public TVControlsGame TVControlsGame;
    public CarMain OurJeep;
    public BikeMain OurBike;
    public AHorseCharacterController OurHorse;
    public RiverBoatMain RiverBoatMain;
    public Quest OurQuest;
    public SceneController OurSceneController;
    public ShooterGameCamera OurShooterGameCamera;
    public AIHumanCharacterController OurAIHumanCharController;
    public WeaponStateController OurWeaponStateController;

    /// <summary>
    /// Runs before any Update, so player is ready for the input polling.
    /// </summary>
    public void Awake()
    {
        player = ReInput.players.GetPlayer(playerId); 
    }

    /// <summary>
    /// Advances the map state once per frame. The opening branch runs while MapScrollOpening is
    /// set; otherwise the closing branch runs while MapScrollClosing is set; otherwise the idle
    /// branch refreshes markers and listens for the pause inputs.
    /// </summary>
    public void Update()
    {
        
        if (MapScrollOpening == true)
        {
            // normalizedTime is elapsed time divided by clip length, so with a 2 second open clip
            // the map appears after about 1.2 seconds. Checking MapIsShowing makes this block run
            // once per opening.
            if (MapScrollAnimation["open"].normalizedTime > 0.6f && MapIsShowing == false)
            {
                MapIsShowing = true; 
                // Ads appear together with the map; PauseResumeClicked hides them again.
                OurMainLoop.MenuMainLoop.ShowAds();
                // The current value is saved before it is zeroed, so the closing branch can put it
                // back.
                FogPreviousStartNo = RenderSettings.fogStartDistance;
                RenderSettings.fogStartDistance = 0;
                MapObj.SetActive(true);   
                HomeButtonObj.SetActive(true);
                if (OurMainLoop.Tutorial == true || OurMainLoop.ZombieFortress == true)
                {
                    MapQuestObj.SetActive(false);
                }
                else 
                {
                    MapQuestObj.SetActive(true);
                }
                
            }
                
            // This test stays true every frame after the clip stops, but the block clears
            // MapScrollOpening at once, so the rest of it runs once per opening.
            if (MapScrollAnimation.IsPlaying("open") == false)
            {
                MapScrollOpening = false;
                
                MapAllObjects.SetActive(true);
                // Called here once, then every frame from the idle branch for as long as
                // MapIsShowing stays true.
                MapUpdatePositions ();

                CameraUICanvas.renderMode = RenderMode.WorldSpace; 
                
                if (OurMainLoop.AssassinGame == true)
                {
                    MapGCAssassinObj.SetActive(true);
                    MapGCRangerObj.SetActive(false);
                }
                else//Ranger
                {
                    MapGCAssassinObj.SetActive(false);
                    MapGCRangerObj.SetActive(true);
                }
                
                // Copy the world position, then overwrite y with a fixed height. Both character
                // markers are placed even though only one is active. Example: an assassin at (50,
                // 2.3, 80) puts its marker at (50, 14, 80).
                MapGCAssassinTransform.position = MapAssassinTransform.position;
                MapGCAssassinTransform.position = new Vector3(MapGCAssassinTransform.position.x, 14f, MapGCAssassinTransform.position.z);
                
                MapGCRangerTransform.position = MapRangerTransform.position;
                MapGCRangerTransform.position = new Vector3(MapGCRangerTransform.position.x, 14f, MapGCRangerTransform.position.z);

                MapGCJeepTransform.position = MapJeepTransform.position;
                MapGCJeepTransform.position = new Vector3(MapGCJeepTransform.position.x, 13f, MapGCJeepTransform.position.z);
                MapGCBoatTransform.position = MapBoatTransform.position;
                MapGCBoatTransform.position = new Vector3(MapGCBoatTransform.position.x, 13f, MapGCBoatTransform.position.z);
                MapGCAircraftTransform.position = MapAircraftTransform.position;
                MapGCAircraftTransform.position = new Vector3(MapGCAircraftTransform.position.x, 13f, MapGCAircraftTransform.position.z);
                // Only one of skidoo or bike is positioned, chosen by the ice age mode, matching
                // the icon shown further down.
                if (OurMainLoop.IceAgeGame == true)
                {
                    MapGCSkidooTransform.position = MapSkidooTransform.position;
                    MapGCSkidooTransform.position = new Vector3(MapGCSkidooTransform.position.x, 12f, MapGCSkidooTransform.position.z);
                }
                else
                {
                    MapGCBikeTransform.position = MapBikeTransform.position;
                    MapGCBikeTransform.position = new Vector3(MapGCBikeTransform.position.x, 12f, MapGCBikeTransform.position.z);
                }
                MapGCHorseTransform.position = MapHorseTransform.position;
                MapGCHorseTransform.position = new Vector3(MapGCHorseTransform.position.x, 11f, MapGCHorseTransform.position.z);


                // Hides every quest marker from index 1 up before the current quest's marker is
                // turned on, so at most that one stays visible.
                iLoop = 1;
                while (iLoop < 36)
                {
                    if (MapGCObj[iLoop] != null)
                    {
                        MapGCObj [iLoop].SetActive (false);   
                    }
                    iLoop++;
                }

                //Tutorial turns all off anyway
                if (OurMainLoop.Tutorial == true)
                {
                    // In the tutorial the quest marker and all six vehicle icons stay hidden. The
                    // null test skips quest numbers that have no marker.
                    if (MapGCObj [OurQuest.AnimalQuestNo] != null) 
                    {
                        MapGCObj [OurQuest.AnimalQuestNo].SetActive (false);
                    }
                    MapHorseObj.SetActive(false);
                    MapBikeObj.SetActive(false);
                    MapJeepObj.SetActive(false);
                    MapSkidooObj.SetActive(false);
                    MapBoatObj.SetActive(false);
                    MapAircraftObj.SetActive(false);
                }
                else
                {
                    // Outside the tutorial only the current quest's animal is shown. Example:
                    // AnimalQuestNo 7 activates MapGCObj[7] right after indices 1 to 35 were
                    // hidden.
                    if (MapGCObj [OurQuest.AnimalQuestNo] != null) 
                    {
                        MapGCObj [OurQuest.AnimalQuestNo].SetActive (true);
                    }
                    if (MapHorseOn == true)
                    {
                        MapHorseObj.SetActive(true);
                    }
                    else 
                    {
                        MapHorseObj.SetActive(false);
                    }
                    if (MapJeepOn == true)
                    {
                        MapJeepObj.SetActive(true);
                    }
                    else 
                    {
                        MapJeepObj.SetActive(false);
                    }
                    if (MapBoatOn == true)
                    {
                        MapBoatObj.SetActive(true);
                    }
                    else 
                    {
                        MapBoatObj.SetActive(false);
                    }
                    if (MapAircraftOn == true)
                    {
                        MapAircraftObj.SetActive(true);
                    }
                    else 
                    {
                        MapAircraftObj.SetActive(false);
                    }
                    // In the ice age mode the bike flag drives the skidoo icon, otherwise the bike
                    // icon; the other icon is hidden in both cases.
                    if (OurMainLoop.IceAgeGame == true)
                    {
                        if (MapBikeOn == true)
                        {
                            MapSkidooObj.SetActive(true);
                        }
                        else 
                        {
                            MapSkidooObj.SetActive(false);
                        }
                        MapBikeObj.SetActive(false);
                    }
                    else 
                    {
                        if (MapBikeOn == true)
                        {
                            MapBikeObj.SetActive(true);
                        }
                        else 
                        {
                            MapBikeObj.SetActive(false);
                        }
                        MapSkidooObj.SetActive(false);
                    }
                }
            }
        
        }
        else if (MapScrollClosing == true)
        {
            // Waits for the Close clip started by PauseResumeClicked to stop before unpausing the
            // scene and restoring the HUD.
            if (MapScrollAnimation.IsPlaying("Close") == false)
            {
                MapScrollClosing = false;
                MapIsShowing = false;
                RenderSettings.fogStartDistance = FogPreviousStartNo;	
                // Animals resume here, after the clip ends, not at the moment resume is pressed.
                AnimalsObj.BroadcastMessage ("UnPause", SendMessageOptions.DontRequireReceiver);         
                MapScrollObj.SetActive(false);
                if (OurMainLoop.TVVersion == false && OurMainLoop.Win10PCVersion == false)
                {
                    TutorialSliderGUIObj.SetActive(true);
                }
                OurSceneController.GamePaused = false;
                // The aim target first follows whether a gun is out; the jeep check below can hide
                // it again, and since the later call wins, the order of these two matters.
                if (OurWeaponStateController.gunOn == true)
                {
                    GunAimTarget.SetActive(true);
                }
                else
                {
                    GunAimTarget.SetActive(false);
                }
                if (OurJeep.CanJeepDrive == true && OurJeep.JeepPickRiffle == false)
                {
                    GunAimTarget.SetActive(false);
                }
                if (OurMainLoop.TVVersion == false)
                {
                    JoyLeftObj.SetActive(true);
                }
                // The right stick and weapon panel come back only when the player is on foot: not
                // driving the jeep, not on its rifle, not riding the bike or horse, and not
                // steering the boat.
                if (OurJeep.CanJeepDrive == false && OurJeep.JeepPickRiffle == false && OurBike.BikeRide == false && OurHorse.HorseRide == false && RiverBoatMain.CanDriveBoat == false)
                {
                    // TV builds get no on-screen stick; instead TVControlsGame focuses the
                    // compound bow button.
                    if (OurMainLoop.GyroOn == false && OurMainLoop.TVVersion == false)
                    {
                        JoyRightObj.SetActive(true);
                    }
                    WeaponsGUIObj.SetActive(true);
                    if (OurMainLoop.TVVersion == true)
                    {
                        TVControlsGame.CompoundBowButtonActivate();
                    }
                }
                // On the Mac, TV, Win10 PC and FB builds both sticks are hidden again, overriding
                // anything the lines above turned on.
                if (OurMainLoop.MacVersion == true || OurMainLoop.AmazonTVVersion == true || OurMainLoop.AndroidTVVersion == true || OurMainLoop.IOSTVVersion == true || OurMainLoop.Win10PCVersion == true || OurMainLoop.FBVersion == true)
                {
                    JoyLeftObj.SetActive(false);
                    JoyRightObj.SetActive(false);
                }
                // Back on the jeep rifle, the rifle, scope, zoom and aim HUD return, and the field
                // of view saved in PauseClicked is restored; this is the only place in this class
                // that restores it.
                if (OurJeep.JeepPickRiffle == true)
                {
                    GunAimTarget.SetActive(true);
                    ScopeHDObj.SetActive(true);
                    RiffleAllObj.SetActive(true);
                    SliderZoomObj.SetActive(true);
                    JeepZoomOut.SetActive(true);
                    if (OurJeep.DriverSteer == true)
                    {
                        BrakeGoGUIObj.SetActive(true);
                    }
                    GameCamera.fieldOfView = GameCameraOldView;
                }
                // Driving the jeep restores its walk and zoom buttons. The steering panel is shown
                // only in the DinoSafari and Safari4x4 modes.
                if (OurJeep.CanJeepDrive == true)
                {
                    WalkButtonJeep.SetActive (true);
                    JeepZoom.SetActive(true);
                    if (OurMainLoop.DinoSafariGame == true || OurMainLoop.Safari4x4Game == true)
                    {
                        DriverSteerGUIObj.SetActive(true);
                    }
                }
                if (OurBike.BikeRide == true)
                {
                    WalkButtonBike.SetActive (true);
                }
                if (OurHorse.HorseRide == true)
                {
                    WalkButtonHorse.SetActive (true);
                }
                if (RiverBoatMain.CanDriveBoat == true)
                {
                    WalkButtonBoat.SetActive (true);
                }
            }
        }
        else 
        {
            // Animal markers follow their animals every frame while the map is up.
            if (MapIsShowing == true)
            {
                MapUpdatePositions ();
            }

            // Pause input is ignored while the jeep scope is shown, while the map is showing, and
            // while an archery hit is being handled.
            if ( OurJeep.DisplayScope == false && MapIsShowing == false && TVControlsGame.ArcheryHit == false)
            {
                // While ArcheryCanPress is set, releasing B or Escape only clears the flag, so
                // that press cannot also pause. Only a later press reaches PauseClicked.
                if (TVControlsGame.ArcheryCanPress == true)
                {
                    if (player.GetButtonUp("B") || 
                        Input.GetKeyUp (KeyCode.Escape))
                    {
                        TVControlsGame.ArcheryCanPress = false;
                    }
                }
                else
                {
                    if (player.GetButtonDown ("B") ||
                        Input.GetKeyDown (KeyCode.Escape) ||
                        player.GetButtonDown ("Map"))
                    {
                        // B, Escape or the Map button also sets up the TV controls for the pause
                        // screen, when the pause happened (not after the ranger died).
                        PauseClicked ();
                        if (MapScrollOpening == true)
                        {
                            TVControlsGame.PauseHomeButtonActivate();
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// Copies each tracked animal's x and z onto its marker with a fixed y, for every animal group
    /// the current mode uses; the assassin mode covers the safari, ice age and dino groups. Lookups
    /// are lazy: the first call for a group only finds its root, later calls find missing animals
    /// by child name, and a marker moves only once its animal was found on an earlier call. A
    /// marker therefore first moves on the third call after a fresh start, and animals still
    /// missing are searched for again on every call.
    /// </summary>
    public void MapUpdatePositions()
    {
            if (OurMainLoop.Safari4x4Game == true || OurMainLoop.Safari2Game == true || OurMainLoop.AssassinGame == true || OurMainLoop.ZombieSafariGame == true)
            {
                // Only the root is found on this call; the animals under it are handled from the
                // next call on.
                if (GameSafariObj == null)
                {
                    GameSafariObj = GameObject.FindWithTag ("SafariAnimals");
                }
                else
                {
                    if (MapElephantTransform != null)
                    {
                        // Example: an elephant at (120, 0.8, -40) puts its marker at (120, 4,
                        // -40). Each species keeps its own fixed height.
                        MapGCElephantTransform.position = MapElephantTransform.position;
                        MapGCElephantTransform.position = new Vector3(MapGCElephantTransform.position.x, 4f, MapGCElephantTransform.position.z);
                    }
                    else 
                    {
                        // Transform.Find matches a direct child name or a slash-separated path, so
                        // the animal must sit under the tagged root with exactly this name. A null
                        // result is retried on the next call.
                        MapElephantTransform = GameSafariObj.transform.Find ("Elephant");
                    }
                    if (MapGiraffeTransform != null)
                    {
                        MapGCGiraffeTransform.position = MapGiraffeTransform.position;
                        MapGCGiraffeTransform.position = new Vector3(MapGCGiraffeTransform.position.x, 5f, MapGCGiraffeTransform.position.z);
                    }
                    else 
                    {
                        MapGiraffeTransform = GameSafariObj.transform.Find ("Giraffe");
                    }
                    if (MapReedBuckTransform != null)
                    {
                        MapGCReedBuckTransform.position = MapReedBuckTransform.position;
                        MapGCReedBuckTransform.position = new Vector3(MapGCReedBuckTransform.position.x, 1f, MapGCReedBuckTransform.position.z);
                    }
                    else 
                    {
                        MapReedBuckTransform = GameSafariObj.transform.Find ("Reedbuck");
                    }
                    if (MapWildeBeastTransform != null)
                    {
                        MapGCWildeBeastTransform.position = MapWildeBeastTransform.position;
                        MapGCWildeBeastTransform.position = new Vector3(MapGCWildeBeastTransform.position.x, 2f, MapGCWildeBeastTransform.position.z);
                    }
                    else 
                    {
                        MapWildeBeastTransform = GameSafariObj.transform.Find ("Wildebeast");
                    }
                    if (MapZebraTransform != null)
                    {
                        MapGCZebraTransform.position = MapZebraTransform.position;
                        MapGCZebraTransform.position = new Vector3(MapGCZebraTransform.position.x, 3f, MapGCZebraTransform.position.z);
                    }
                    else 
                    {
                        MapZebraTransform = GameSafariObj.transform.Find ("Zebra");
                    }
                    if (MapRhinoTransform != null)
                    {
                        MapGCRhinoTransform.position = MapRhinoTransform.position;
                        MapGCRhinoTransform.position = new Vector3(MapGCRhinoTransform.position.x, 6f, MapGCRhinoTransform.position.z);
                    }
                    else 
                    {
                        MapRhinoTransform = GameSafariObj.transform.Find ("Rhino");
                    }
                    if (MapLionTransform != null)
                    {
                        MapGCLionTransform.position = MapLionTransform.position;
                        MapGCLionTransform.position = new Vector3(MapGCLionTransform.position.x, 7f, MapGCLionTransform.position.z);
                    }
                    else 
                    {
                        MapLionTransform = GameSafariObj.transform.Find ("Lion");
                    }
                    if (MapLionessTransform != null)
                    {
                        MapGCLionessTransform.position = MapLionessTransform.position;
                        MapGCLionessTransform.position = new Vector3(MapGCLionessTransform.position.x, 8f, MapGCLionessTransform.position.z);
                    }
                    else 
                    {
                        MapLionessTransform = GameSafariObj.transform.Find ("Lioness");
                    }
                    if (MapLemurTransform != null)
                    {
                        MapGCLemurTransform.position = MapLemurTransform.position;
                        MapGCLemurTransform.position = new Vector3(MapGCLemurTransform.position.x, 7f, MapGCLemurTransform.position.z);
                    }
                    else 
                    {
                        MapLemurTransform = GameSafariObj.transform.Find ("Lemur");
                    }
                    if (MapOstrichTransform != null)
                    {
                        MapGCOstrichTransform.position = MapOstrichTransform.position;
                        MapGCOstrichTransform.position = new Vector3(MapGCOstrichTransform.position.x, 6f, MapGCOstrichTransform.position.z);
                    }
                    else 
                    {
                        MapOstrichTransform = GameSafariObj.transform.Find ("Ostrich");
                    }
                    if (MapWarthogTransform != null)
                    {
                        MapGCWarthogTransform.position = MapWarthogTransform.position;
                        MapGCWarthogTransform.position = new Vector3(MapGCWarthogTransform.position.x, 5f, MapGCWarthogTransform.position.z);
                    }
                    else 
                    {
                        MapWarthogTransform = GameSafariObj.transform.Find ("Warthog");
                    }
                    if (MapBuffaloTransform != null)
                    {
                        MapGCBuffaloTransform.position = MapBuffaloTransform.position;
                        MapGCBuffaloTransform.position = new Vector3(MapGCBuffaloTransform.position.x, 4f, MapGCBuffaloTransform.position.z);
                    }
                    else 
                    {
                        MapBuffaloTransform = GameSafariObj.transform.Find ("Buffalo");
                    }
                }		
            }
            // The assassin mode also reaches this group, so in that mode all three regional groups
            // are refreshed on each call.
            if (OurMainLoop.IceAgeGame == true || OurMainLoop.AssassinGame == true || OurMainLoop.ZombieIceAgeGame == true)
            {
                if (GameIceAgeObj == null)
                {
                    GameIceAgeObj = GameObject.FindWithTag ("IceAgeAnimals");
                }
                else
                {
                    if (MapBearTransform != null)
                    {
                        MapGCBearTransform.position = MapBearTransform.position;
                        MapGCBearTransform.position = new Vector3(MapGCBearTransform.position.x, 5f, MapGCBearTransform.position.z);
                    }
                    else 
                    {
                        MapBearTransform = GameIceAgeObj.transform.Find ("Bear");
                    }
                    if (MapWolfTransform != null)
                    {
                        MapGCWolfTransform.position = MapWolfTransform.position;
                        MapGCWolfTransform.position = new Vector3(MapGCWolfTransform.position.x, 4f, MapGCWolfTransform.position.z);
                    }
                    else 
                    {
                        MapWolfTransform = GameIceAgeObj.transform.Find ("Wolf");
                    }
                    if (MapMammothTransform != null)
                    {
                        MapGCMammothTransform.position = MapMammothTransform.position;
                        MapGCMammothTransform.position = new Vector3(MapGCMammothTransform.position.x, 2f, MapGCMammothTransform.position.z);
                    }
                    else 
                    {
                        MapMammothTransform = GameIceAgeObj.transform.Find ("Mammoth");
                    }
                    if (MapMegalocerosTransform != null)
                    {
                        MapGCMegalocerosTransform.position = MapMegalocerosTransform.position;
                        MapGCMegalocerosTransform.position = new Vector3(MapGCMegalocerosTransform.position.x, 1f, MapGCMegalocerosTransform.position.z);
                    }
                    else 
                    {
                        MapMegalocerosTransform = GameIceAgeObj.transform.Find ("Megaloceros");
                    }
                    if (MapSabertoothTransform != null)
                    {
                        MapGCSabertoothTransform.position = MapSabertoothTransform.position;
                        MapGCSabertoothTransform.position = new Vector3(MapGCSabertoothTransform.position.x, 6f, MapGCSabertoothTransform.position.z);
                    }
                    else 
                    {
                        MapSabertoothTransform = GameIceAgeObj.transform.Find ("Sabertooth");
                    }
                    if (MapWoolyRhinoTransform != null)
                    {
                        MapGCWoolyRhinoTransform.position = MapWoolyRhinoTransform.position;
                        MapGCWoolyRhinoTransform.position = new Vector3(MapGCWoolyRhinoTransform.position.x, 3f, MapGCWoolyRhinoTransform.position.z);
                    }
                    else 
                    {
                        MapWoolyRhinoTransform = GameIceAgeObj.transform.Find ("WoolyRhino");
                    }
                    if (MapDoedicurusTransform != null)
                    {
                        MapGCDoedicurusTransform.position = MapDoedicurusTransform.position;
                        MapGCDoedicurusTransform.position = new Vector3(MapGCDoedicurusTransform.position.x, 7f, MapGCDoedicurusTransform.position.z);
                    }
                    else 
                    {
                        MapDoedicurusTransform = GameIceAgeObj.transform.Find ("Doedicurus");
                    }
                    if (MapDiatrymaTransform != null)
                    {
                        MapGCDiatrymaTransform.position = MapDiatrymaTransform.position;	
                        MapGCDiatrymaTransform.position = new Vector3(MapGCDiatrymaTransform.position.x, 8f, MapGCDiatrymaTransform.position.z);
                    }
                    else 
                    {
                        MapDiatrymaTransform = GameIceAgeObj.transform.Find ("Diatryma");
                    }
                }
            }
            if (OurMainLoop.DinoSafariGame == true || OurMainLoop.AssassinGame == true || OurMainLoop.Dino2Game == true || OurMainLoop.ZombieDinoGame == true)
            {
                if (GameDinoObj == null)
                {
                    GameDinoObj = GameObject.FindWithTag ("DinoAnimals");
                }
                else
                {
                    if (MapDilophosaurusTransform != null)
                    {
                        MapGCDilophosaurusTransform.position = MapDilophosaurusTransform.position;
                        MapGCDilophosaurusTransform.position = new Vector3(MapGCDilophosaurusTransform.position.x, 4f, MapGCDilophosaurusTransform.position.z);
                    }
                    else 
                    {
                        MapDilophosaurusTransform = GameDinoObj.transform.Find ("Dilophosaurus");
                    }
                    if (MapTRexTransform != null)
                    {
                        MapGCTRexTransform.position = MapTRexTransform.position;
                        MapGCTRexTransform.position = new Vector3(MapGCTRexTransform.position.x, 5f, MapGCTRexTransform.position.z);
                    }
                    else 
                    {
                        MapTRexTransform = GameDinoObj.transform.Find ("TRex");
                    }
                    if (MapTriceratopsTransform != null)
                    {
                        MapGCTriceratopsTransform.position = MapTriceratopsTransform.position;
                        MapGCTriceratopsTransform.position = new Vector3(MapGCTriceratopsTransform.position.x, 2f, MapGCTriceratopsTransform.position.z);
                    }
                    else 
                    {
                        MapTriceratopsTransform = GameDinoObj.transform.Find ("Triceratops");
                    }
                    if (MapParasaurolohusTransform != null)
                    {
                        MapGCParasaurolohusTransform.position = MapParasaurolohusTransform.position;
                        MapGCParasaurolohusTransform.position = new Vector3(MapGCParasaurolohusTransform.position.x, 1f, MapGCParasaurolohusTransform.position.z);
                    }
                    else 
                    {
                        MapParasaurolohusTransform = GameDinoObj.transform.Find ("Parasaurolophus");
                    }
                    if (MapEuoplocephalusTransform != null)
                    {
                        MapGCEuoplocephalusTransform.position = MapEuoplocephalusTransform.position;
                        MapGCEuoplocephalusTransform.position = new Vector3(MapGCEuoplocephalusTransform.position.x, 3f, MapGCEuoplocephalusTransform.position.z);
                    }
                    else 
                    {
                        MapEuoplocephalusTransform = GameDinoObj.transform.Find ("Euoplocephalus");
                    }
                    if (MapSpinosaurusTransform != null)
                    {
                        MapGCSpinosaurusTransform.position = MapSpinosaurusTransform.position;
                        MapGCSpinosaurusTransform.position = new Vector3(MapGCSpinosaurusTransform.position.x, 6f, MapGCSpinosaurusTransform.position.z);		
                    }
                    else 
                    {
                        MapSpinosaurusTransform = GameDinoObj.transform.Find ("Spinosaurus");
                    }
                    if (MapDimetrodonTransform != null)
                    {
                        MapGCDimetrodonTransform.position = MapDimetrodonTransform.position;
                        MapGCDimetrodonTransform.position = new Vector3(MapGCDimetrodonTransform.position.x, 7f, MapGCDimetrodonTransform.position.z);		
                    }
                    else 
                    {
                        MapDimetrodonTransform = GameDinoObj.transform.Find ("Dimetrodon");
                    }
                }
            }
            // This group reuses the bear and wolf fields and markers of the ice age group, but
            // looks them up under different child names.
            if (OurMainLoop.TrophyHuntGame == true || OurMainLoop.ZombieTrophyGame == true)
            {
                if (GameTrophyObj == null)
                {
                    GameTrophyObj = GameObject.FindWithTag ("TrophyAnimals");
                }
                else
                {

                    if (MapBearTransform != null)
                    {
                        MapGCBearTransform.position = MapBearTransform.position;
                        MapGCBearTransform.position = new Vector3(MapGCBearTransform.position.x, 5f, MapGCBearTransform.position.z);
                    }
                    else 
                    {
                        // Only the child named exactly "Bear 0" is tracked; this one child is the
                        // only bear with a marker.
                        MapBearTransform = GameTrophyObj.transform.Find ("Bear 0");
                    }
                    if (MapWolfTransform != null)
                    {
                        MapGCWolfTransform.position = MapWolfTransform.position;
                        MapGCWolfTransform.position = new Vector3(MapGCWolfTransform.position.x, 4f, MapGCWolfTransform.position.z);
                    }
                    else 
                    {
                        MapWolfTransform = GameTrophyObj.transform.Find ("Wolf 0");
                    }
                    if (MapBadgerTransform != null)
                    {
                        MapGCBadgerTransform.position = MapBadgerTransform.position;
                        MapGCBadgerTransform.position = new Vector3(MapGCBadgerTransform.position.x, 3f, MapGCBadgerTransform.position.z);
                    }
                    else 
                    {
                        MapBadgerTransform = GameTrophyObj.transform.Find ("Badger");
                    }
                    if (MapBisonTransform != null)
                    {
                        MapGCBisonTransform.position = MapBisonTransform.position;
                        MapGCBisonTransform.position = new Vector3(MapGCBisonTransform.position.x, 8f, MapGCBisonTransform.position.z);
                    }
                    else 
                    {
                        MapBisonTransform = GameTrophyObj.transform.Find ("Bison");
                    }		
                    if (MapFoxTransform != null)
                    {
                        MapGCFoxTransform.position = MapFoxTransform.position;
                        MapGCFoxTransform.position = new Vector3(MapGCFoxTransform.position.x, 9f, MapGCFoxTransform.position.z);
                    }
                    else 
                    {
                        MapFoxTransform = GameTrophyObj.transform.Find ("Fox");
                    }
                    if (MapMallardTransform != null)
                    {
                        MapGCMallardTransform.position = MapMallardTransform.position;
                        MapGCMallardTransform.position = new Vector3(MapGCMallardTransform.position.x, 2f, MapGCMallardTransform.position.z);
                    }
                    else 
                    {
                        MapMallardTransform = GameTrophyObj.transform.Find ("Mallard 0");
                    }
                    if (MapMooseTransform != null)
                    {
                        MapGCMooseTransform.position = MapMooseTransform.position;
                        MapGCMooseTransform.position = new Vector3(MapGCMooseTransform.position.x, 1f, MapGCMooseTransform.position.z);
                    }
                    else 
                    {
                        MapMooseTransform = GameTrophyObj.transform.Find ("Moose");
                    }
                    if (MapSquirrelTransform != null)
                    {
                        MapGCSquirrelTransform.position = MapSquirrelTransform.position;
                        MapGCSquirrelTransform.position = new Vector3(MapGCSquirrelTransform.position.x, 3f, MapGCSquirrelTransform.position.z);
                    }
                    else 
                    {
                        MapSquirrelTransform = GameTrophyObj.transform.Find ("Squirrel");
                    }
                    if (MapStagTransform != null)
                    {
                        MapGCStagTransform.position = MapStagTransform.position;
                        MapGCStagTransform.position = new Vector3(MapGCStagTransform.position.x, 6f, MapGCStagTransform.position.z);
                    }
                    else 
                    {
                        MapStagTransform = GameTrophyObj.transform.Find ("Stag");
                    }
                    if (MapWildBoarTransform != null)
                    {
                        MapGCWildBoarTransform.position = MapWildBoarTransform.position;
                        MapGCWildBoarTransform.position = new Vector3(MapGCWildBoarTransform.position.x, 7f, MapGCWildBoarTransform.position.z);
                    }
                    else 
                    {
                        MapWildBoarTransform = GameTrophyObj.transform.Find ("WildBoar 0");
                    }
                }


            }
    }

    /// <summary>
    /// Opens the quest panel unless it is already showing, then runs the normal resume, so the map
    /// scroll closes while the quest stays up.
    /// </summary>
    public void QuestClicked()
    {
        if (OurQuest.AnimalQuestShowing == false)
        {
            OurQuest.QuestOpen ();
        }
        PauseResumeClicked();				
    }

    /// <summary>
    /// Starts the pause: hides the HUD, pauses the animals and the scene, and plays the open clip.
    /// Update finishes the opening from there.
    /// </summary>
    public void PauseClicked()
    {
        // Refuses a second pause, a pause after the ranger died, and any pause while the scroll is
        // still animating in either direction. Without this, a repeat call would overwrite
        // GameCameraOldView with the pause value of 60.
        if (OurSceneController.GamePaused == true)
        {
            return;
        }
        if (OurAIHumanCharController.RangerDead == true)
        {
            return;
        }

        if (MapScrollOpening == true || MapScrollClosing == true)
        {
            return;
        }

        TutorialSliderGUIObj.SetActive(false);
        WeaponsGUIObj.SetActive(false);

        // On the Mac, Win10 PC and FB builds the cursor is freed and shown for the map;
        // PauseResumeClicked hides and locks it again.
        if (OurMainLoop.MacVersion == true || OurMainLoop.Win10PCVersion == true || OurMainLoop.FBVersion == true)
        {
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;
        }
            
        ButtonSound.Play ();
        // Saved before forcing 60, so the closing branch can restore the rifle view.
        GameCameraOldView = GameCamera.fieldOfView;
        GameCamera.fieldOfView = 60f;

        // Any open quest panel is closed and a pending quest opening is cancelled before the
        // scroll opens.
        if (OurQuest.QuestObj.activeSelf == true)
        {
            OurQuest.QuestClose();
        }
        OurQuest.QuestOpening = false;

        // From here on, Update's opening branch drives the rest of the opening.
        MapScrollOpening = true;

        // Animals are paused now and are unpaused only after the close clip has ended.
        AnimalsObj.BroadcastMessage ("MakePause", 999, SendMessageOptions.DontRequireReceiver);

        MapScrollObj.SetActive(true);

        MapScrollAnimation.Play ("open");

        OurSceneController.GamePaused = true;
        // This must run before the aim target is hidden below, or it would always record false.
        if (GunAimTarget.activeSelf == true)
        {
            WasGunAimTargetOn = true;
        }
        else 
        {
            WasGunAimTargetOn = false;
        }



        // Hides all vehicle, rifle and stick HUD. The closing branch brings back only the parts
        // that fit the current vehicle and platform.
        WalkButtonBike.SetActive(false);
        WalkButtonJeep.SetActive(false);
        WalkButtonHorse.SetActive(false);
        WalkButtonBoat.SetActive(false);
        OurJeep.PauseBrakeStop();
        JeepZoom.SetActive(false);
        JeepZoomOut.SetActive (false);
        GunAimTarget.SetActive(false);
        JoyLeftObj.SetActive(false);
        JoyRightObj.SetActive(false);
        ScopeHDObj.SetActive(false);
        RiffleAllObj.SetActive(false);
        SliderZoomObj.SetActive(false);
    }

    /// <summary>
    /// Starts the map fade-and-hide coroutine on this component, then hands over to
    /// OurMainLoop.GameToMenu at once, without waiting for the coroutine.
    /// </summary>
    public void HomeClicked()
    {
        StartCoroutine (MapClosing ());
        OurMainLoop.GameToMenu();
    }

    /// <summary>
    /// Fades out, then hides MapObj after 1.25 seconds of scaled time. As a coroutine on this
    /// component, it stops early if this object is disabled or destroyed, leaving MapObj as it was;
    /// with Time.timeScale at 0 the wait would not end.
    /// </summary>
    IEnumerator MapClosing()//Allow quest map to go off before quest turned off
    {
        FadeTweener.BeginFadeOut ();
        yield return new WaitForSeconds (1.25f);
        MapObj.SetActive(false);	
    }

    /// <summary>
    /// Starts closing. It flags the closing state, starts the fade-and-hide of MapObj, hides the
    /// markers and icons at once, cross-fades to the Close clip and switches the canvas back.
    /// Update's closing branch finishes the job once the clip stops.
    /// </summary>
    public void PauseResumeClicked()
    {
        TVControlsGame.TVPauseScreen = false;

        // Clearing opening here stops the opening branch even if the open clip is still playing,
        // so resuming during the opening skips the rest of it.
        MapScrollClosing = true;
        MapScrollOpening = false;

        StartCoroutine (MapClosing ());

        // The skip button stays only in the tutorial on non-TV builds.
        if (OurMainLoop.Tutorial == false || OurMainLoop.TVVersion == true)
        {
            TutorialSkipButtonObj.SetActive(false);
        }

        MapAllObjects.SetActive(false);
        iLoop = 1;
        while (iLoop < 36)
        {
            if (MapGCObj[iLoop] != null)
            {
                MapGCObj [iLoop].SetActive (false);     
            }
            iLoop++;
        }
        MapHorseObj.SetActive(false);
        MapBikeObj.SetActive(false);
        MapJeepObj.SetActive(false);
        MapSkidooObj.SetActive(false);
        MapBoatObj.SetActive(false);
        MapAircraftObj.SetActive(false);



        // CrossFade blends from the current pose into Close, and Update waits for Close to stop
        // playing.
        MapScrollAnimation.CrossFade ("Close");

        // Must match the world-space switch made when opening ended, so the game HUD draws as an
        // overlay again.
        CameraUICanvas.renderMode = RenderMode.ScreenSpaceOverlay; 



        OurMainLoop.MenuMainLoop.HideAds();

        if (OurMainLoop.MacVersion == true || OurMainLoop.Win10PCVersion == true || OurMainLoop.FBVersion == true)
        {
            Cursor.visible = false;
            Cursor.lockState = CursorLockMode.Locked;
        }

        ScrollSound.Play (); 
    }

    /// <summary>
    /// Puts the map and HUD back to the in-game state immediately, with no clips or coroutine. It
    /// hides the markers, icons, scroll and map, clears all three state flags, and restores the
    /// on-foot or vehicle HUD.
    /// </summary>
    public void Restart()
    {
        MobileVersion = OurSceneController.MobileVersion;
        CameraUICanvas.renderMode = RenderMode.ScreenSpaceOverlay; 
        iLoop = 1;
        while (iLoop < 36)
        {
            if (MapGCObj[iLoop] != null)
            {
                MapGCObj [iLoop].SetActive (false);     
            }
            iLoop++;
        }
        MapHorseObj.SetActive(false);
        MapBikeObj.SetActive(false);
        MapJeepObj.SetActive(false);
        MapSkidooObj.SetActive(false);
        MapBoatObj.SetActive(false);
        MapAircraftObj.SetActive(false);
        MapScrollObj.SetActive(false);
        MapObj.SetActive(false);	

        // With all three flags cleared, Update goes straight into the idle branch, and no marker
        // refresh runs because MapIsShowing is false.
        MapScrollOpening = false;
        MapScrollClosing = false;
        MapIsShowing = false;

        // The HUD restore is skipped entirely in the DinoSafari and Safari4x4 modes, leaving those
        // elements as they were.
        if (OurMainLoop.DinoSafariGame == false && OurMainLoop.Safari4x4Game == false)
        {
            if (OurWeaponStateController.gunOn == true)
            {
                GunAimTarget.SetActive(true);
            }
            else
            {
                GunAimTarget.SetActive(false);
            }

            // Placed after the gun check so it wins: driving the jeep without its rifle hides the
            // aim target even with a gun out.
            if (OurJeep.CanJeepDrive == true && OurJeep.JeepPickRiffle == false)
            {
                GunAimTarget.SetActive(false);
            }

            if (OurMainLoop.TVVersion == false)
            {
                JoyLeftObj.SetActive(true);
            }

            // Same on-foot test as the closing branch in Update, but unlike there, no rifle, scope
            // or walk buttons are restored here.
            if (OurJeep.CanJeepDrive == false && OurJeep.JeepPickRiffle == false && OurBike.BikeRide == false && OurHorse.HorseRide == false && RiverBoatMain.CanDriveBoat == false)
            {
                if (OurMainLoop.GyroOn == false && OurMainLoop.TVVersion == false)
                {
                    JoyRightObj.SetActive(true);
                }
                WeaponsGUIObj.SetActive(true);
                if (OurMainLoop.TVVersion == true)
                {
                    TVControlsGame.CompoundBowButtonActivate();
                }
            }

            // Applied last, so these builds end with both sticks hidden whatever the lines above
            // did.
            if (OurMainLoop.MacVersion == true || OurMainLoop.AmazonTVVersion == true || OurMainLoop.AndroidTVVersion == true || OurMainLoop.IOSTVVersion == true || OurMainLoop.Win10PCVersion == true || OurMainLoop.FBVersion == true)
            {
                JoyLeftObj.SetActive(false);
                JoyRightObj.SetActive(false);
            }
        }
    }

}
