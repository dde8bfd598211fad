/*
 * Runs a rideable bike as a state machine that Update polls every frame: mounting, riding, a
 * somersault dismount and a post-dismount countdown. When the character stands within 2 units of
 * the parked bike and has fuel, BikeMountSetup hides the walking character and shows a
 * sub-character playing a mount animation. Once that animation ends, Update glues both characters
 * to the seat and drives lean, sounds, tyre marks, water splashes and proximity mines, while
 * FixedUpdate feeds clamped input axes into CarController.Move. Pressing "A" or running out of
 * fuel calls HumanBikeSomersault, and Update then steps through somersault, fall and landing
 * before restoring the walker. Ride state is mirrored into the BikeRide flags of ShooterGameCamera
 * and AIHumanCharacterController, fuel lives in PlayerPrefs, and Restart returns everything to the
 * start pose.
 */
using UnityEngine;
using System;
using Rewired;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

public class BikeMain : MonoBehaviour
{
    /// <summary>
    /// Set true only when the mount animation finishes, and cleared on death, at the 0.75 s point
    /// of the somersault, or by Restart; the riding half of Update runs only while it is set.
    /// </summary>
    public bool BikeRide;
    /// <summary>
    /// When false, Update returns at once and Restart hides the bike, both wheel sets and
    /// BikeOnObj.
    /// </summary>
    public bool BikeOn;
    public bool MobileVersion;

    /// <summary>
    /// Both flags are copied from OurDinoMainLoop in Awake. AssassinGame adds the portal-mirror
    /// distance rule for mounting, and either flag enables the snow toggle. IceAgeGame also keeps
    /// the ride wheels hidden and swaps in the skidoo body on Restart.
    /// </summary>
    [Header("Games")]
    bool AssassinGame;
    bool IceAgeGame;
    private Player player;
    public int playerId;
    public bool RangerDead;

    public GameObject SnowObj;
    public Transform SnowAreaTransform;

    [Header("Human")]
    public GameObject HumanObj;
    public Transform HumanTransform;
    public Animation HumanAnimation;
    public GameObject HumanWaterSplash;
    /// <summary>
    /// Scratch distance reused by several checks in Update: bike to character, portal mirror, snow
    /// area and each mine. The inspector shows whichever check ran last.
    /// </summary>
    public float RangerDistance;

    [Header("Human Sub")]
    public GameObject HumanSubObj;
    public Transform HumanSubTransform;
    public Animation HumanSubAnimation;
    public GameObject HumanSubWaterSplash;
    public GameObject HumanSubRealShadowObj;

    /// <summary>
    /// Dismount phase flags. HumanDismounting gates the whole sequence, and within it
    /// HumanSomersault, HumanFalling and HumanSomersaultLand run in that order, each phase clearing
    /// itself and setting the next.
    /// </summary>
    public bool HumanSomersaultLand;
    public bool HumanSomersault;
    public bool HumanFalling;
    public bool HumanDismounting;
    public bool HumanDismountHitGround;
    public bool HumanFallingGreatHeight;

    /// <summary>
    /// Written only by HumanBikeSomersault, and only when the drop exceeds 1.8 units; otherwise the
    /// camera receives whatever value this field already holds.
    /// </summary>
    public float HumanSmoothFollowDistance;

    [Header("Skidoo")]
    public GameObject SkidooObj;
    public Renderer[] SkidooRenderer = new Renderer[5];

    [Header("Bike")]
    public GameObject BikeOnObj;
    public bool BikeMount;
    public bool BikeDismount;
    public bool BikeIsGrounded;
    public bool BikeReversing;
    /// <summary>
    /// OffBikeNowCount starts a frame count in OffBikeCountNo after a somersault, so the riderless
    /// bike can roll before its rigidbody is frozen.
    /// </summary>
    public bool OffBikeNowCount;
    public int OffBikeCountNo;
    public bool BikeEngineStarted;
    public GameObject BikeObj;
    public Transform BikeTransform;
    public Rigidbody BikeRigidBody;
    public Animation BikeAnimation;
    public TrailRenderer BikeTyreMarkRenderer;
    public GameObject[] BikeWheelsObj = new GameObject[2];
    public GameObject BikeRideWheelsObj;
    public Transform BikeStartTransform;
    public Transform BikeRidePoTrans;
    public GameObject BikeSmokeObj;
    public GameObject BikeShadwoRealObj;
    public GameObject BikeShadwoObj;

    /// <summary>
    /// Filled from the touch axes, or from the Rewired axes when both touch axes read zero, on each
    /// grounded riding frame.
    /// </summary>
    public Vector3 BikeDirectionVector;
    public Transform HumanBikeRidePo;
    /// <summary>
    /// Written in FixedUpdate and read in Update to choose the reverse animation, the rev sounds
    /// and the lean direction.
    /// </summary>
    public float steerValue;
    public float forwardValue;
    public float reverseValue;
    public float handbrakeValue;

    public float OurSteer;
    public float OurAccel;

    public GameObject RadarObj;
    public GameObject PauseAreaObj;
    public GameObject ItemMirrorObj;
    public GameObject ItemStrapObj;
    public GameObject ItemMediKitObj;
    public GameObject ItemStrapAmountObj;
    public GameObject ItemMediKitAmountObj;
    public GameObject GasCanisterObj;
    public GameObject GunAimTarget;
    public GameObject GasCansGUIObj;
    public GameObject WeaponsGUIObj;
    public GameObject WalkButtonGUIObj;
    public GameObject CompoundBowObj;
    public GameObject JoystickRightGUIObj;
    /// <summary>
    /// When true, mounting needs no fuel and GasLevels is never called while riding.
    /// </summary>
    public bool UnlimtedGas;
    /// <summary>
    /// GasLevelCountNo counts frames between fuel ticks. GasLevelNo is the percent left in the
    /// current can (0 to 100), and GasCansNo counts spare cans; the last two are persisted under
    /// PlayerPrefs keys of the same names.
    /// </summary>
    public int GasLevelCountNo;
    public int GasLevelNo;
    public int GasCansNo;
    public Text GasCansNoLabel;
    public Text GasCansPercentLabel;
    /// <summary>
    /// GasLevels switches indices 0 to 3 only, keeping exactly one of them active as a four-step
    /// gauge.
    /// </summary>
    public GameObject[] GasCansGUIImageObj = new GameObject[5];

    [Header("Portal Mirror")]
    public GameObject PortalMirrorObj;
    public Transform PortalMirrorTransform;

    [Header("Enter Counter")]
    public GameObject EnterCounterObj;
    public Transform EnterCounterTrans;
    public Renderer EnterCounterRenderer;
    /// <summary>
    /// Indexed by EnterCounterNo as it counts down from 5, so entries 1 to 5 are the ones shown.
    /// </summary>
    public Texture[] SpinCountNosTexture = new Texture[6];
    /// <summary>
    /// EnterCounterNo is the digit still to show; EnterCounterWait counts frames between
    /// decrements.
    /// </summary>
    public int EnterCounterNo;
    public int EnterCounterWait;

    public Transform CameraTransform;

    /// <summary>
    /// Shared result for the downward terrain raycasts in HumanBikeSomersault and in the fall
    /// phase.
    /// </summary>
    public RaycastHit OurRayHit;
    public LayerMask TerrainLayerMask;

    [Header("Water Splashes")]
    public int WaterCheckCount;
    public RaycastHit WaterRayHitSomething;
    public GameObject WaterSplash;
    public Transform WaterSplashTransform;
    public Transform BikeWaterDetectTrans;

    [Header("Sounds")]
    public AudioSource BikeStartSound;
    public AudioSource BikeIdleSound;
    public AudioSource[] BikeEngineRevSound = new AudioSource[3];

    private Vector3 angles;
    /// <summary>
    /// Set on landing to the sub-character's yaw and a zero pitch.
    /// </summary>
    public float angleH;
    public float angleV;
    public int rndIntNo;
    public int iLoop;

    /// <summary>
    /// Per-mine count of consecutive frames the rider has stayed within 6 units; only indices 1 to
    /// 3 are used.
    /// </summary>
    public int[] ProxMineExplodeCount = new int[4];
    public AudioSource[] ProxMinesSound = new AudioSource[4];
    public int PrefAmount;
    public GameObject MineExposion;
    bool HighestVersion;

    public AHorseCharacterController OurHorse;
    public GameObject AnimalsObj;
    public MainLoop OurDinoMainLoop;

    public TVControlsGame TVControlsGame;

    public ShooterGameCamera OurShooterGameCamera;
    public WeaponStateController OurWeaponStateController;
    public SceneController OurSceneController;
    public AIHumanCharacterController OurAIHumanCharController;
    public CarController CarController;

    /// <summary>
    /// Caches the Rewired player, the walking character's transform and the game-mode flags, so the
    /// scene controller and main loop must be assigned before this runs.
    /// </summary>
    void Awake()
    {
        player = ReInput.players.GetPlayer(playerId);
        HumanTransform = OurSceneController.RangerTransform;
        HighestVersion = OurSceneController.HighestVersion;
        MobileVersion = OurSceneController.MobileVersion;
        AssassinGame = OurDinoMainLoop.AssassinGame;
        IceAgeGame = OurDinoMainLoop.IceAgeGame;
    }

    void Start()
    {
        // Read again here so a value the scene controller sets after this component's Awake is
        // still picked up.
        MobileVersion = OurSceneController.MobileVersion;
    }

    /// <summary>
    /// Sections run in order, each returning early: bike off, character dead, dismounting,
    /// mounting, and character more than 80 units away. The riding logic at the end is reached only
    /// when none of these returned and BikeRide is set.
    /// </summary>
    void Update()
    {
        if (BikeOn == false)
        {
            return;
        }

        // While dead, a rider is dropped off with ground wheels restored, the physics frozen and
        // the camera and character ride flags cleared; every later frame returns here.
        RangerDead = OurAIHumanCharController.RangerDead;
        if (RangerDead == true)
        {
            if (BikeRide == true)
            {
                BikeRide = false;
                BikeWheelsObj[0].SetActive(true);
                BikeWheelsObj[1].SetActive(true);
                BikeRideWheelsObj.SetActive(false);
                BikeAnimation.CrossFade("BikeDismount");
                BikeRigidBody.isKinematic = true;
                OurShooterGameCamera.BikeRide = false;
                OurAIHumanCharController.BikeRide = false;
            }
            return;
        }

        if (OffBikeNowCount == true) //Give the Bike a chance to stop rolling
        {
            // Runs through every frame of the dismount as well, because it sits above the dismount
            // section's early return.
            OffBikeCountNo++;
            // From frame 101, the wheel-spin check repeats each frame until CarController reports
            // the bike grounded, and then the rigidbody is frozen in place.
            if (OffBikeCountNo > 100)
            {
                if (BikeRigidBody.isKinematic == false)
                {
                    CarController.CheckForWheelSpin();
                    if (CarController.BikeIsGrounded == true)
                    {
                        BikeRigidBody.isKinematic = true;
                    }
                }
            }

            // At frame 1000 the idle sound stops and the bike is frozen even if it never reported
            // grounded, which ends the count.
            if (OffBikeCountNo == 1000)
            {
                BikeIdleSound.Stop();
                OffBikeNowCount = false;
                BikeRigidBody.isKinematic = true;
            }
        }

        // Post-dismount countdown that faces the camera; while it is visible, the mount check
        // below is skipped.
        if (EnterCounterObj.activeSelf == true)
        {
            EnterCounterTrans.LookAt(CameraTransform, Vector3.up);

            EnterCounterWait++;
            // Steps every 21 frames. Starting from 5, textures 4, 3, 2 and 1 follow, and on
            // reaching 0 the counter hides, about 105 frames after the dismount.
            if (EnterCounterWait > 20)
            {
                EnterCounterWait = 0;
                EnterCounterNo -= 1;
                if (EnterCounterNo > 0)
                {
                    EnterCounterRenderer.material.mainTexture = SpinCountNosTexture[EnterCounterNo];
                }
                if (EnterCounterNo == 0)
                {
                    EnterCounterObj.SetActive(false);
                }
            }
        }

        // Dismount sequence; every branch returns, so mounting and riding logic never run while it
        // is active.
        if (HumanDismounting == true)
        {
            if (HumanSomersault == true)
            {
                // Until the hit-ground point, the sub-character stays glued to the seat and the
                // walking character's position tracks it.
                if (HumanDismountHitGround == false)
                {
                    HumanSubTransform.position = BikeRidePoTrans.position;
                    HumanSubTransform.rotation = BikeRidePoTrans.rotation;
                    HumanTransform.position = HumanSubTransform.position;
                }
                // AnimationState.time is in seconds. At 0.75 s the rider counts as off the bike,
                // which stops the seat gluing above.
                if (HumanSubAnimation["AssassinSomersault"].time > .75f)
                {
                    if (HumanDismountHitGround == false)
                    {
                        HumanDismountHitGround = true;
                        BikeRide = false;
                    }
                }
                // The fall starts once the somersault clip stops or passes 1.15 s, whichever comes
                // first.
                if (HumanSubAnimation.IsPlaying("AssassinSomersault") == false || HumanSubAnimation["AssassinSomersault"].time > 1.15f)
                {
                    HumanSomersault = false;
                    HumanFalling = true;
                }
                return;
            }

            if (HumanFalling == true)
            {
                // Drops the sub-character by terrain raycast. If nothing on TerrainLayerMask lies
                // within 100 units below, nothing moves and the fall phase simply repeats next
                // frame.
                if (Physics.Raycast(HumanSubTransform.position, -Vector3.up, out OurRayHit, 100.0f, TerrainLayerMask))
                {
                    // Large drops fall 4 units per frame until within 5, and are then snapped to
                    // the ground. For example, from 12 above: 8, then 4, then a snap of 4.
                    if (OurRayHit.distance > 5.0f)
                    {
                        HumanSubTransform.position = new Vector3(HumanSubTransform.position.x, HumanSubTransform.position.y - 4.0f, HumanSubTransform.position.z);
                    }
                    else
                    {
                        HumanSubTransform.position = new Vector3(HumanSubTransform.position.x, HumanSubTransform.position.y - OurRayHit.distance, HumanSubTransform.position.z);

                        HumanSomersaultLand = true;
                        HumanFalling = false;
                        HumanFallingGreatHeight = false;
                        HumanSubAnimation.CrossFade("AssassinSomersualtLand");
                    }
                }
                return;
            }
            if (HumanSomersaultLand == true)
            {
                Vector3 temp;
                // Keeps only the yaw so the landing character stands upright whatever pitch or
                // roll the somersault left.
                temp = HumanSubTransform.eulerAngles;
                Quaternion tempQuatR = Quaternion.Euler(0, temp.y, 0);
                HumanSubTransform.rotation = tempQuatR;

                // After 1.3 s of the landing clip, control is handed back to the walking character
                // and the whole on-bike setup is undone.
                if (HumanSubAnimation["AssassinSomersualtLand"].time > 1.3f)
                {
                    OurDinoMainLoop.InGameFadeInObj.SetActive(true);
                    BikeOnObj.SetActive(false);
                    HumanSubAnimation.Stop();

                    HumanDismounting = false;
                    HumanSomersaultLand = false;

                    BikeSmokeObj.SetActive(false);
                    HumanTransform.position = HumanSubTransform.position;
                    temp = HumanSubTransform.eulerAngles;
                    angleH = temp.y;
                    angleV = 0;
                    HumanSubObj.SetActive(false);
                    HumanSubRealShadowObj.SetActive(false);
                    HumanObj.SetActive(true);
                    OurWeaponStateController.UnHolsterGun();
                    OurShooterGameCamera.BikeRide = false;
                    OurAIHumanCharController.BikeRide = false;
                    OurAIHumanCharController.RangerAbleToEnter = true;
                    // The right joystick comes back only when none of the gyro, TV or Windows 10
                    // PC modes is on.
                    if (OurDinoMainLoop.GyroOn == false && OurDinoMainLoop.TVVersion == false && OurDinoMainLoop.Win10PCVersion == false)
                    {
                        JoystickRightGUIObj.SetActive(true);
                    }
                    OurAIHumanCharController.UsePistol();
                    BikeWheelsObj[0].SetActive(true);
                    BikeWheelsObj[1].SetActive(true);
                    BikeRideWheelsObj.SetActive(false);
                    WaterSplash.SetActive(false);
                    // Zero steering and acceleration, with 100 as the fourth argument.
                    CarController.Move(0, 0, 0, 100);
                    // A trail time of 0 removes the existing tyre marks before the renderer is
                    // disabled.
                    BikeTyreMarkRenderer.time = 0;
                    BikeTyreMarkRenderer.enabled = false;
                    BikeAnimation.CrossFade("BikeDismount");
                    // Starts the 5-step countdown handled near the top of Update; remounting is
                    // blocked until it reaches 0.
                    EnterCounterObj.SetActive(true);
                    EnterCounterNo = 5;
                    EnterCounterWait = 0;
                    EnterCounterRenderer.material.mainTexture = SpinCountNosTexture[EnterCounterNo];
                    EnterCounterTrans.LookAt(CameraTransform, Vector3.up);

                    BikeEngineRevSound[0].Stop();
                    BikeEngineRevSound[1].Stop();
                    BikeEngineRevSound[2].Stop();
                    WeaponsGUIObj.SetActive(true);

                    if (OurDinoMainLoop.TVVersion == true)
                    {
                        TVControlsGame.CompoundBowButtonActivate();
                    }

                    RadarObj.SetActive(true);
                    PauseAreaObj.SetActive(true);
                }
            }
            return;
        }

        // Mount sequence, timed by the normalized time (0 to 1) of the sub-character's mount clip;
        // it always returns.
        if (BikeMount == true)
        {
            if (BikeEngineStarted == false)
            {
                // The start sound plays once, past 40% of the clip; BikeEngineStarted keeps it
                // from repeating.
                if (HumanSubAnimation["AssassinBikeMount"].normalizedTime > .4f)
                {
                    BikeEngineStarted = true;
                    BikeStartSound.Play();
                }
            }
            // Past 50%, idle sound, smoke, tyre marks and the grounded flag start together,
            // guarded by the idle sound not already playing.
            if (HumanSubAnimation["AssassinBikeMount"].normalizedTime > .5f)
            {
                if (BikeIdleSound.isPlaying == false)
                {
                    BikeIdleSound.Play();
                    BikeSmokeObj.SetActive(true);
                    BikeTyreMarkRenderer.enabled = true;
                    BikeIsGrounded = true;
                }
            }

            // Once the clip stops, control switches to riding: the static wheels are hidden,
            // physics is enabled and the leaning clip starts at 1 s.
            if (HumanSubAnimation.IsPlaying("AssassinBikeMount") == false)
            {
                BikeOnObj.SetActive(true);
                RadarObj.SetActive(true);
                PauseAreaObj.SetActive(true);
                BikeMount = false;
                BikeRide = true;
                EnterCounterObj.SetActive(false);
                BikeWheelsObj[0].SetActive(false);
                BikeWheelsObj[1].SetActive(false);
                // In the ice-age mode the spinning ride wheels stay hidden.
                if (IceAgeGame == false)
                {
                    BikeRideWheelsObj.SetActive(true);
                }
                BikeRigidBody.isKinematic = false;
                BikeRigidBody.WakeUp();
                // Small negative second and third arguments with no fourth, applied as the
                // rigidbody wakes.
                CarController.Move(0, -0.1f, -0.1f, 0);
                HumanSubRealShadowObj.SetActive(false);
                HumanSubAnimation.CrossFade("AssassinLeaning");
                HumanSubAnimation["AssassinLeaning"].time = 1;
                HumanSubAnimation["AssassinLeaning"].speed = 1;
                BikeReversing = false;
                WalkButtonGUIObj.SetActive(true);
            }
            return;
        }
        // Beyond 80 units both shadows are hidden and Update ends here, so the mount check, snow
        // toggle and riding logic are all skipped for a distant bike.
        RangerDistance = Vector3.Distance(BikeTransform.position, HumanTransform.position);
        if (RangerDistance < 80)
        {
            // Only one shadow is ever shown: the real-time one when HighestVersion is set,
            // otherwise the simple one.
            if (BikeShadwoRealObj.activeSelf == false && BikeShadwoObj.activeSelf == false)
            {
                if (HighestVersion == true)
                {
                    BikeShadwoRealObj.SetActive(true);
                }
                else
                {
                    BikeShadwoObj.SetActive(true);
                }
            }
        }
        else
        {
            BikeShadwoRealObj.SetActive(false);
            BikeShadwoObj.SetActive(false);
            return;
        }

        // Mounting needs the countdown gone, no mount, dismount or ride in progress, no jeep or
        // horse ride, and RangerAbleToEnter, which BikeMountSetup clears and the landing sets
        // again.
        if(EnterCounterObj.activeSelf == false && BikeMount == false && HumanDismounting == false && BikeRide == false  && OurAIHumanCharController.CanJeepDrive == false && OurAIHumanCharController.HorseRide == false && OurAIHumanCharController.RangerAbleToEnter == true)
        {
            RangerDistance = Vector3.Distance(BikeTransform.position, HumanTransform.position);
            if (RangerDistance < 2.0f)
            {
                // PlayerPrefs.GetInt returns 0 for a missing key, so without saved fuel, both
                // values read 0 and the bike can only be mounted with UnlimtedGas.
                GasLevelNo = PlayerPrefs.GetInt("GasLevelNo");
                GasCansNo = PlayerPrefs.GetInt("GasCansNo");

                // With no fuel, the fuel GUI is shown instead of mounting.
                if (GasCansNo == 0 && GasLevelNo == 0 && UnlimtedGas == false)
                {
                    GasCansGUIObj.SetActive(true);
                }
                else
                {
                    GasCansNoLabel.text = "x" + GasCansNo.ToString("f0");
                    GasCansPercentLabel.text = GasLevelNo.ToString("f0") + "%";

                    if (AssassinGame == true)
                    {
                        // In the assassin mode, the bike cannot be mounted within 5 units of the
                        // portal mirror.
                        RangerDistance = Vector3.Distance(PortalMirrorTransform.position, HumanTransform.position);
                        if (RangerDistance > 5.0f)
                        {
                            BikeMountSetup();
                        }
                    }
                    else
                    {
                        BikeMountSetup();
                    }
                }
            }
        }

        // The snow object is shown within 115 units of the snow area and hidden beyond it.
        if (AssassinGame == true || IceAgeGame == true)
        {
            RangerDistance = Vector3.Distance(SnowAreaTransform.position, HumanTransform.position);
            if (RangerDistance < 115)
            {
                if (SnowObj.activeSelf == false)
                {
                    SnowObj.SetActive(true);
                }
            }
            else
            {
                SnowObj.SetActive(false);
            }
        }

        if (BikeRide == false)
        {
            return;
        }

        // Fuel drains only while riding, since the return above stops non-riding frames.
        if (UnlimtedGas == false)
        {
            GasLevels();
        }

        // Ignored while the TV pause screen is up.
        if(TVControlsGame.TVPauseScreen == false && player.GetButtonDown("A")) //Bike Somersault
        {
            HumanBikeSomersault();
        }

        // Each riding frame, the sub-character is pinned to the seat and the walking character
        // follows, so distance checks use the bike's position.
        HumanSubTransform.position = BikeRidePoTrans.position;
        HumanSubTransform.rotation = BikeRidePoTrans.rotation;
        HumanTransform.position = HumanSubTransform.position;

        // Only mines 1 to 3 are checked. A mine raises its warning pitch within 6 units and
        // explodes once the rider has stayed in range for 91 consecutive frames; leaving range
        // resets both pitch and count.
        for (iLoop = 1; iLoop < 4; iLoop++)
        {
            if (OurAIHumanCharController.ProxMineActive[iLoop] == true)
            {
                RangerDistance = Vector3.Distance(HumanSubTransform.position, OurAIHumanCharController.ProxMineTransform[iLoop].position);
                if (RangerDistance < 6.0f)
                {
                    ProxMinesSound[iLoop].pitch = 2.0f;
                    ProxMineExplodeCount[iLoop] += 1;
                    if (ProxMineExplodeCount[iLoop] > 90)
                    {
                        Instantiate(MineExposion, OurAIHumanCharController.ProxMineTransform[iLoop].position, OurAIHumanCharController.ProxMineTransform[iLoop].rotation);
                        // Animals are told the mine is off before the character controller
                        // disables it and kills the character; Update returns immediately after.
                        AnimalsObj.BroadcastMessage("TurnMineOff", iLoop, SendMessageOptions.DontRequireReceiver);
                        OurAIHumanCharController.TurnMineOff(iLoop);
                        OurAIHumanCharController.OnDie();
                        return;
                    }
                }
                else
                {
                    ProxMinesSound[iLoop].pitch = 1.0f;
                    ProxMineExplodeCount[iLoop] = 0;
                }
            }
        }

        // Input and animation only change while grounded, so in the air the lean and sounds keep
        // their last state.
        if (BikeIsGrounded == true)
        {
            BikeDirectionVector.x = Mathf.Clamp(ETCInput.GetAxis("Horizontal"), -1, 1);
            BikeDirectionVector.y = Mathf.Clamp(ETCInput.GetAxis("Vertical"), -1, 1);
            if(BikeDirectionVector.x == 0 && BikeDirectionVector.y == 0)
            {
                BikeDirectionVector = new Vector3(player.GetAxis("Horizontal"), player.GetAxis("Vertical"), 0);
            }

            // Negative throttle switches to the reverse clip once; BikeReversing stops the
            // crossfade from restarting each frame.
            if (forwardValue < 0)
            {
                if (BikeIsGrounded == true)
                {
                    if (BikeReversing == false)
                    {
                        BikeReversing = true;
                        HumanSubAnimation.CrossFade("AssassinBikeReverse");
                    }
                }
            }
            else
            {
                // A forward throttle plays one of the three rev sounds at random, but only when
                // none is already playing; Random.Range with ints excludes 3, so the index is 0 to
                // 2.
                if (forwardValue > 0)
                {
                    if (BikeIsGrounded == true)
                    {
                        if(BikeEngineRevSound[0].isPlaying == false && BikeEngineRevSound[1].isPlaying == false && BikeEngineRevSound[2].isPlaying == false)
                        {
                            rndIntNo = UnityEngine.Random.Range(0, 3);
                            BikeEngineRevSound[rndIntNo].Play();
                        }
                    }
                }
                // Zero or forward throttle ends reversing and resets the lean clip to 1 s at
                // normal speed.
                if (BikeReversing == true)
                {
                    BikeReversing = false;
                    HumanSubAnimation.CrossFade("AssassinLeaning");
                    HumanSubAnimation["AssassinLeaning"].time = 1;
                    HumanSubAnimation["AssassinLeaning"].speed = 1;
                }
            }

            // The steering sign sets which way the lean clip plays, at double speed.
            if (steerValue>0)
            {
                if (BikeIsGrounded == true)
                {
                    HumanSubAnimation["AssassinLeaning"].speed = 2;
                }
            }

            if (steerValue < 0)
            {
                if (BikeIsGrounded == true)
                {
                    HumanSubAnimation["AssassinLeaning"].speed = -2;
                }
            }

            // The band checks run after the steering speed, so they win. At 0.63 or above the clip
            // reverses, and at 0.36 or below it plays forward, keeping the lean inside that band;
            // any overshoot past 1 or below 0 is clamped first.
            if (HumanSubAnimation["AssassinLeaning"].normalizedTime > .63f)
            {
                if (HumanSubAnimation["AssassinLeaning"].normalizedTime > 1)
                {
                    HumanSubAnimation["AssassinLeaning"].normalizedTime = 1;
                }
                HumanSubAnimation["AssassinLeaning"].speed = -2;
            }

            if (HumanSubAnimation["AssassinLeaning"].normalizedTime < .36f)
            {
                if (HumanSubAnimation["AssassinLeaning"].normalizedTime < 0)
                {
                    HumanSubAnimation["AssassinLeaning"].normalizedTime = 0;
                }
                HumanSubAnimation["AssassinLeaning"].speed = 2;
            }
        }

        // The grounded state follows CarController. On touchdown, the trail restarts with time 0
        // so no streak joins the landing point to where the bike left the ground; on later
        // grounded frames the marks last 0.35 s.
        if (CarController.BikeIsGrounded == true)
        {
            if (BikeIsGrounded == false)
            {
                BikeIsGrounded = true;
                BikeTyreMarkRenderer.time = 0;
                BikeTyreMarkRenderer.enabled = true;
            }
            else
            {
                BikeTyreMarkRenderer.time = .35f;
            }
        }
        else
        {
            // The tyre marks are cleared and hidden while airborne.
            BikeIsGrounded = false;
            BikeTyreMarkRenderer.time = 0;
            BikeTyreMarkRenderer.enabled = false;
        }

        WaterCheckCount++;
        // Casts down 10 units against every layer from the detect point. The splash shows on a
        // "Water" hit, hides on any other hit, and is left as it was when nothing is hit.
        if (WaterCheckCount >= 21)
        {
            WaterCheckCount = 0;
            if (Physics.Raycast(BikeWaterDetectTrans.position, -Vector3.up, out WaterRayHitSomething, 10.0f))
            {
                if (WaterRayHitSomething.collider.tag == "Water")
                {
                    if (WaterSplash.activeSelf == false)
                    {
                        WaterSplash.SetActive(true);
                    }
                    // The detect point's height minus the hit distance gives the water surface.
                    // For example, from y 2.0 with a hit 1.5 below, the splash sits at 0.5 plus
                    // 0.03.
                    WaterSplashTransform.position = new Vector3(WaterSplashTransform.position.x, BikeWaterDetectTrans.position.y - WaterRayHitSomething.distance + .03f, WaterSplashTransform.position.z);
                }
                else
                {
                    if (WaterSplash.activeSelf == true)
                    {
                        WaterSplash.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs only while the camera's ride flag is set, which BikeMountSetup turns on and
    /// HumanBikeSomersault turns off.
    /// </summary>
    void FixedUpdate()
    {
        if(OurShooterGameCamera.BikeRide == false)
        {
            return;
        }

        // Steering is clamped to ±0.65 and throttle to ±1. The Rewired axes are read only when
        // both touch axes are exactly zero.
        steerValue = Mathf.Clamp(ETCInput.GetAxis("Horizontal"), -.65f, .65f);
        forwardValue = Mathf.Clamp(ETCInput.GetAxis("Vertical"), -1, 1);
        if (steerValue == 0 && forwardValue == 0)
        {
            steerValue = Mathf.Clamp(player.GetAxis("Horizontal"), -.65f, .65f);
            forwardValue = Mathf.Clamp(player.GetAxis("Vertical"), -1, 1);
        }

        handbrakeValue = 0;
        // While the game is paused, all input is zeroed and the fourth argument is set to 1.
        if (OurShooterGameCamera.BikeRide == false || OurSceneController.GamePaused == true)
        {
            steerValue = 0;
            forwardValue = 0;
            reverseValue = 0;
            handbrakeValue = 1;
        }
        // forwardValue is passed as both the second and third arguments; reverseValue is not
        // passed.
        CarController.Move(steerValue, forwardValue, forwardValue, handbrakeValue);
    }

    /// <summary>
    /// Starts the mount and sets the state Update's mount branch expects. Called from Update once
    /// the distance, fuel and mirror checks pass.
    /// </summary>
    public void BikeMountSetup()
    {
        BikeMount = true;
        // Hides the HUD pieces and item views that Update brings back when the mount completes or
        // after landing.
        OurHorse.HorseWhistled = false;
        RadarObj.SetActive(false);
        PauseAreaObj.SetActive(false);
        OurDinoMainLoop.InGameFadeInObj.SetActive(true);
        OurAIHumanCharController.CampFireButtonObj.SetActive(false);
        OurAIHumanCharController.NightVisionOff();
        // The portal mirror is optional and hidden only when assigned.
        if (PortalMirrorObj != null)
        {
            PortalMirrorObj.SetActive(false);
        }
        BikeAnimation.Play("BikeMount");
        // The sub-character starts at the mount pose point, not at the riding seat used later.
        HumanSubTransform.position = HumanBikeRidePo.position;
        HumanSubTransform.rotation = HumanBikeRidePo.rotation;
        HumanSubObj.SetActive(true);
        HumanObj.SetActive(false);
        GasCanisterObj.SetActive(false);
        HumanSubRealShadowObj.SetActive(true);
        HumanSubAnimation.Play("AssassinBikeMount");
        OurShooterGameCamera.BikeRide = true;
        OurAIHumanCharController.BikeRide = true;
        OurWeaponStateController.CompoundBowOn = false;
        // Clearing this blocks the mount check in Update until the landing phase sets it again.
        OurAIHumanCharController.RangerAbleToEnter = false;
        CompoundBowObj.SetActive(false);
        OurAIHumanCharController.ItemVeiwClose();
        GunAimTarget.SetActive(false);
        OffBikeCountNo = 0;
        OffBikeNowCount = false;
        // Fuel is reloaded from PlayerPrefs so GasLevels starts from the saved values.
        GasLevelNo = PlayerPrefs.GetInt("GasLevelNo");
        GasCansNo = PlayerPrefs.GetInt("GasCansNo");
        ItemMirrorObj.SetActive(false);
        ItemStrapObj.SetActive(false);
        ItemMediKitObj.SetActive(false);
        ItemStrapAmountObj.SetActive(false);
        ItemMediKitAmountObj.SetActive(false);
        JoystickRightGUIObj.SetActive(false);
        WeaponsGUIObj.SetActive(false);
        if (OurDinoMainLoop.TVVersion == true)
        {
            TVControlsGame.TVGameScreen = false;
        }
        if (UnlimtedGas== false)
        {
            GasCansGUIObj.SetActive(true);
        }
    }

    /// <summary>
    /// Starts the dismount from a ride, from the "A" button or from an empty tank, and hands over
    /// to the dismount section of Update. All phase flags are reset first, so a repeat call
    /// restarts the sequence from the somersault.
    /// </summary>
    public void HumanBikeSomersault()
    {
        RadarObj.SetActive(false);
        PauseAreaObj.SetActive(false);
        HumanDismounting = true;
        HumanSomersault = true;
        HumanDismountHitGround = false;
        HumanFalling = false;
        HumanSomersaultLand = false;
        HumanFallingGreatHeight = false;
        // A drop of more than 1.8 units to the terrain below marks a high fall and sets the camera
        // follow distance to 5.
        if (Physics.Raycast(HumanSubTransform.position, -Vector3.up, out OurRayHit, 100.0f, TerrainLayerMask))
        {
            if (OurRayHit.distance > 1.8f)
            {
                HumanFallingGreatHeight = true;
                HumanSmoothFollowDistance = 5;
            }
        }

        OurShooterGameCamera.BikeRide = false;
        OurAIHumanCharController.BikeRide = false;
        // The camera is released from ride mode here, so FixedUpdate stops driving the bike from
        // the next physics step.
        OurShooterGameCamera.SmoothFollowHumanDistance = HumanSmoothFollowDistance;
        HumanSubRealShadowObj.SetActive(true);
        HumanWaterSplash.SetActive(false);
        HumanSubWaterSplash.SetActive(false);
        HumanSubAnimation.CrossFade("AssassinSomersault");
        OffBikeCountNo = 0;
        // Starts the frame count in Update that lets the bike roll and then freezes it.
        OffBikeNowCount = true;
        GasCansGUIObj.SetActive(false);
        WalkButtonGUIObj.SetActive(false);
    }

    /// <summary>
    /// Burns fuel while riding and updates the gauge; called from Update each riding frame unless
    /// UnlimtedGas is set.
    /// </summary>
    public void GasLevels()
    {
        // Pausing freezes the tick counter, so paused time burns no fuel.
        if (OurSceneController.GamePaused == true)
        {
            return;
        }

        GasLevelCountNo++;
        // One tick every 76 unpaused calls. Each tick removes 1% of the current can, and at 0% a
        // spare can refills it to 100. For example, 0% with 1 can becomes 100% with 0 cans, which
        // then lasts 100 more ticks.
        if (GasLevelCountNo > 75)
        {
            GasLevelCountNo = 0;

            if(GasLevelNo>0)
            {
                GasLevelNo--;
                GasCansPercentLabel.text = GasLevelNo.ToString("f0") + "%";
            }
            else
            {
                // With no spare can either, the rider is thrown off through the same path as the
                // "A" button.
                if (GasCansNo > 0)
                {
                    GasLevelNo = 100;
                    GasCansNo--;
                    GasCansNoLabel.text = "x" + GasCansNo.ToString("f0");
                    GasCansPercentLabel.text = GasLevelNo.ToString("f0") + "%";
                }
                else //Out of Gas so get off bike
                {
                    HumanBikeSomersault();
                }
            }
            // Saved after every tick, including the one that empties the tank.
            PlayerPrefs.SetInt("GasCansNo", GasCansNo);
            PlayerPrefs.SetInt("GasLevelNo", GasLevelNo);
            PlayerPrefs.Save();
        }

        // Gauge steps: above 70 shows image 3, 36 to 70 image 2, 11 to 35 image 1, and 10 or below
        // image 0. This runs every call, not just on ticks.
        if (GasLevelNo > 70)
        {
            GasCansGUIImageObj[3].SetActive(true);
            GasCansGUIImageObj[2].SetActive(false);
            GasCansGUIImageObj[1].SetActive(false);
            GasCansGUIImageObj[0].SetActive(false);
        }
        else
        {
            if (GasLevelNo > 35)
            {
                GasCansGUIImageObj[2].SetActive(true);
                GasCansGUIImageObj[3].SetActive(false);
                GasCansGUIImageObj[1].SetActive(false);
                GasCansGUIImageObj[0].SetActive(false);
            }
            else
            {
                if (GasLevelNo > 10)
                {
                    GasCansGUIImageObj[1].SetActive(true);
                    GasCansGUIImageObj[3].SetActive(false);
                    GasCansGUIImageObj[2].SetActive(false);
                    GasCansGUIImageObj[0].SetActive(false);
                }
                else
                {
                    GasCansGUIImageObj[0].SetActive(true);
                    GasCansGUIImageObj[3].SetActive(false);
                    GasCansGUIImageObj[2].SetActive(false);
                    GasCansGUIImageObj[1].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Refreshes cached references and puts the bike back at its start pose, parked and frozen,
    /// with every ride and dismount flag cleared.
    /// </summary>
    public void Restart()
    {
        HumanTransform = OurSceneController.RangerTransform;
        HighestVersion = OurSceneController.HighestVersion;
        MobileVersion = OurSceneController.MobileVersion;

        // Two fixed start poses, chosen by the safari modes on OurDinoMainLoop.
        if(OurDinoMainLoop.DinoSafariGame || OurDinoMainLoop.Safari4x4Game)
        {
            BikeStartTransform.position = new Vector3(416.7496f, -2.646f, 22.30028f);
            BikeStartTransform.rotation = Quaternion.Euler(-.3104248f, 1.57666f, .04827881f);
        }
        else
        {
            BikeStartTransform.position = new Vector3(375.9831f, 1.624f, 38.125f);
            BikeStartTransform.rotation = Quaternion.Euler(0, -176.8763f, 0);
        }

        OffBikeCountNo = 0;
        OffBikeNowCount = false;
        BikeIdleSound.Stop();
        BikeOnObj.SetActive(true);
        BikeRide = false;
        BikeEngineStarted = false;

        HumanSomersaultLand = false;
        HumanSomersault = false;
        HumanFalling = false;
        HumanDismounting = false;
        HumanDismountHitGround = false;
        HumanFallingGreatHeight = false;
        BikeMount = false;
        BikeDismount = false;
        BikeIsGrounded = false;
        BikeReversing = false;
        OffBikeNowCount = false;

        BikeEngineStarted = false;
        steerValue = 0;
        forwardValue = 0;
        reverseValue = 0;
        // The rigidbody is made kinematic before the transform is moved, so physics does not act
        // on the teleport.
        BikeRigidBody.isKinematic = true;

        BikeTransform.position = BikeStartTransform.position;
        BikeTransform.rotation = BikeStartTransform.rotation;

        BikeAnimation.Play("BikeGround");
        BikeWheelsObj[0].SetActive(true);
        BikeWheelsObj[1].SetActive(true);
        BikeRideWheelsObj.SetActive(false);
        BikeSmokeObj.SetActive(false);
        BikeTyreMarkRenderer.enabled = false;
        BikeObj.SetActive(true);
        WaterSplash.SetActive(false);
        HumanWaterSplash.SetActive(false);
        HumanSubWaterSplash.SetActive(false);
        BikeShadwoRealObj.SetActive(false);
        BikeShadwoObj.SetActive(false);
        if (IceAgeGame == true)
        {
            SkidooObj.SetActive(true);
            // In the ice-age mode the skidoo is shown with renderers 1 to 4 off, so only renderer
            // 0 keeps its prior state. The tyre trail is widened to 1.
            for (iLoop = 1; iLoop < 5; iLoop++)
            {
                SkidooRenderer[iLoop].enabled = false;
            }
            BikeTyreMarkRenderer.startWidth = 1;
            BikeTyreMarkRenderer.endWidth = 1;
        }

        // A disabled bike is reset but left fully hidden, and no shadow is shown.
        if (BikeOn == false)
        {
            BikeOnObj.SetActive(false);
            BikeObj.SetActive(false);
            BikeRideWheelsObj.SetActive(false);
            BikeWheelsObj[0].SetActive(false);
            BikeWheelsObj[1].SetActive(false);
            return;
        }

        // An enabled bike gets its shadow back at once, by the same choice Update makes within 80
        // units.
        if (HighestVersion == true)
        {
            BikeShadwoRealObj.SetActive(true);
        }
        else
        {
            BikeShadwoObj.SetActive(true);
        }
    }
}
