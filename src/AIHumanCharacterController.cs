using UnityEngine;
using System.Collections;

/// <summary>
/// The ranger on foot: which items he can use this round, his weapons, the camp fire, mines, gas
/// canister, portal and medikits, the pick-ups from supply drops, and his death. An item object
/// that is active is an item the ranger can use now.
/// </summary>
public class AIHumanCharacterController : MonoBehaviour
{
    public Transform HumanTransform;

    [Header("State")]
    public bool RangerDead;
    public bool BikeRide;
    public bool HorseRide;
    public bool CanJeepDrive;
    public bool RangerAbleToEnter = true;

    [Header("Unlocked")]
    public bool PortalUnlocked;
    public bool PistolCrossbowUnlocked;
    public bool MediKitsUnlocked;
    public bool ZipLineUnlocked;
    public bool GasCanisterUnlocked;
    public bool MinesUnlocked;
    public bool UnlimitedLogsUnlocked;
    public bool NightVisonUnlocked;

    [Header("Scenery")]
    public GameObject[] ShackObj = new GameObject[7];
    public GameObject[] ShackCollapseObj = new GameObject[7];
    public GameObject[] SupplyTentObj = new GameObject[13];
    public GameObject[] SupplyTentCollapseObj = new GameObject[13];

    [Header("Post Messages")]
    public string[] PostMessages0String;
    public string[] PostMessages1String;
    public string[] PostMessages2String;
    public string[] PostMessages3String;
    public string[] PostMessages4String;
    public string[] PostMessages5String;
    public string[] PostMessages6String;
    public string[] PostMessages7String;
    public string[] PostMessages8String;

    [Header("Items")]
    public GameObject ItemViewObj;
    public GameObject ItemPistolObj;
    public GameObject ItemPistolCompoundObj;
    public GameObject ItemPistolCrossbowObj;
    public GameObject ItemPistolCrossbowBigObj;
    public GameObject ItemCompoundBowBigObj;
    public GameObject ItemWhistleObj;
    public GameObject ItemStrapObj;
    public GameObject ItemMirrorObj;
    public GameObject ItemMinesObj;
    public GameObject ItemMediKitObj;
    public GameObject ItemGasCanObj;
    public GameObject CampFireButtonObj;
    public GameObject TVCampFireButtonObj;
    public GameObject TVNightGooglesButtonObj;
    public GameObject TVAddLogsButtonObj;
    public GameObject GoldBoneObj;

    [Header("Camp Fire")]
    public GameObject CampFireObj;

    [Header("Prox Mines")]
    public bool[] ProxMineActive = new bool[4];
    public Transform[] ProxMineTransform;

    [Header("Outside Scripts")]
    public MainLoop MainLoop;
    public SceneController SceneController;
    public WeaponStateController WeaponStateController;
    public NightVisionEffect NightVisionEffect;
    public AIPortalMirror AIPortalMirror;

    // A fire burns 30 s (at 30 fps) and each log adds as much again; a fire comes with 3 logs.
    const int CampFireBurnFrames = 900;
    const int CampFireLogsMax = 3;
    // Seconds the blood splash shows before the continue-or-die screen.
    const float BloodShowTime = 2.0f;

    bool PistolCrossbowOn;
    int CampFireBurnCount;
    int CampFireLogsNo;
    int PrefAmount;

    void Update()
    {
        if (CampFireObj.activeSelf == false || SceneController.GamePaused == true)
        {
            return;
        }

        CampFireBurnCount--;
        if (CampFireBurnCount <= 0)
        {
            CampFireObj.SetActive(false);
            ItemsRefresh();
        }
    }

    /// <summary>
    /// Makes the ranger alive and on foot again, with no goggles, mines or fire left from before.
    /// Health is kept.
    /// </summary>
    public void Activate()
    {
        RangerDead = false;
        SceneController.RangerDead = false;
        BikeRide = false;
        HorseRide = false;
        CanJeepDrive = false;
        RangerAbleToEnter = true;

        NightVisionOff();
        for (int MineNo = 1; MineNo < 4; MineNo++)
        {
            if (ProxMineActive[MineNo] == true)
            {
                TurnMineOff(MineNo);
            }
        }
        CampFireObj.SetActive(false);
    }

    /// <summary>
    /// Round start: the pistol in hand, the item view shut and the items of this round shown.
    /// </summary>
    public void SceneSetUp()
    {
        ItemVeiwClose();
        UsePistol();
    }

    public void UsePistol()
    {
        WeaponStateController.CompoundBowOn = false;
        PistolCrossbowOn = false;
        WeaponsUpdate();
    }

    public void UseCompoundBow()
    {
        WeaponStateController.CompoundBowOn = true;
        PistolCrossbowOn = false;
        WeaponsUpdate();
    }

    public void UsePistolCrossbow()
    {
        if (PistolCrossbowUnlocked == false)
        {
            return;
        }
        WeaponStateController.CompoundBowOn = false;
        PistolCrossbowOn = true;
        WeaponsUpdate();
    }

    public void ItemVeiwClose()
    {
        ItemViewObj.SetActive(false);
    }

    public void NightVisionToggle()
    {
        if (NightVisonUnlocked == false)
        {
            return;
        }
        NightVisionEffect.enabled = !NightVisionEffect.enabled;
    }

    public void NightVisionOff()
    {
        NightVisionEffect.enabled = false;
    }

    public void BuildCampFire()
    {
        if (CampFireObj.activeSelf == true || OnFoot() == false)
        {
            return;
        }
        CampFireObj.transform.position = HumanTransform.position + HumanTransform.forward * 2.0f;
        CampFireObj.SetActive(true);
        CampFireBurnCount = CampFireBurnFrames;
        CampFireLogsNo = CampFireLogsMax;
        ItemsRefresh();
    }

    public void AddLogCampFire()
    {
        if (CampFireObj.activeSelf == false)
        {
            return;
        }
        if (UnlimitedLogsUnlocked == false)
        {
            if (CampFireLogsNo <= 0)
            {
                return;
            }
            CampFireLogsNo--;
        }
        CampFireBurnCount += CampFireBurnFrames;
        ItemsRefresh();
    }

    /// <summary>
    /// Steps the ranger out in front of the portal mirror.
    /// </summary>
    public void UsePortal()
    {
        if (PortalUnlocked == false || AIPortalMirror == null || AIPortalMirror.PortalActivate == false || OnFoot() == false)
        {
            return;
        }
        HumanTransform.position = AIPortalMirror.transform.position + AIPortalMirror.transform.forward * 2.0f;
    }

    /// <summary>
    /// Lays a mine at the ranger's feet in the first free slot 1..3, from the saved "ProxMineCount".
    /// </summary>
    public void UseProxMine()
    {
        if (MinesUnlocked == false || OnFoot() == false)
        {
            return;
        }
        PrefAmount = PlayerPrefs.GetInt("ProxMineCount");
        if (PrefAmount <= 0)
        {
            return;
        }
        for (int MineNo = 1; MineNo < 4; MineNo++)
        {
            if (ProxMineActive[MineNo] == false)
            {
                ProxMineTransform[MineNo].position = HumanTransform.position;
                ProxMineTransform[MineNo].gameObject.SetActive(true);
                ProxMineActive[MineNo] = true;
                PlayerPrefs.SetInt("ProxMineCount", PrefAmount - 1);
                PlayerPrefs.Save();
                break;
            }
        }
        ItemsRefresh();
    }

    public void TurnMineOff(int MineNo)
    {
        ProxMineActive[MineNo] = false;
        ProxMineTransform[MineNo].gameObject.SetActive(false);
    }

    /// <summary>
    /// One saved medikit restores full health.
    /// </summary>
    public void UseMediKit()
    {
        if (MediKitsUnlocked == false || RangerDead == true)
        {
            return;
        }
        PrefAmount = PlayerPrefs.GetInt("MediKitsNo");
        if (PrefAmount <= 0)
        {
            return;
        }
        PlayerPrefs.SetInt("MediKitsNo", PrefAmount - 1);
        PlayerPrefs.SetInt("HealthBarNoAmount", 100);
        PlayerPrefs.Save();
        MainLoop.PrefsUpdate();
        MainLoop.HealthTempShow();
    }

    /// <summary>
    /// Sets the gas canister down in front of the ranger.
    /// </summary>
    public void UseGasCanister()
    {
        if (GasCanisterUnlocked == false || OnFoot() == false)
        {
            return;
        }
        SceneController.GasCanisterTrans.position = HumanTransform.position + HumanTransform.forward * 2.0f;
        SceneController.GasCanisterTrans.gameObject.SetActive(true);
    }

    public void PickUpGunClip()
    {
        PickUpAddOne("GunClipsNo");
    }

    public void PickUpGasCan()
    {
        PickUpAddOne("GasCansNo");
    }

    public void PickUpMediKit()
    {
        PickUpAddOne("MediKitsNo");
    }

    public void PickUpPistolArrows()
    {
        PickUpAddOne("CrossbowArrowsNo");
    }

    /// <summary>
    /// The player touched the screen after an arrow hit: the prompt goes.
    /// </summary>
    public void ArrowTouchScreen()
    {
        MainLoop.TouchScreenObj.SetActive(false);
    }

    /// <summary>
    /// Yes to the golden bone offer: the offer closes and the caller opens the purchase.
    /// </summary>
    public void BoneGoldYes()
    {
        GoldBoneObj.SetActive(false);
    }

    /// <summary>
    /// No to the golden bone offer: the offer closes and play resumes as after an unbought ticket.
    /// </summary>
    public void BoneGoldNo()
    {
        GoldBoneObj.SetActive(false);
        MainLoop.GoldenTicketFailed();
    }

    /// <summary>
    /// Death: the health is saved as 0, the animals stop, the blood splash shows and then
    /// MainLoop.BloodFinished offers continue or die. A second call while dead does nothing.
    /// </summary>
    public void OnDie()
    {
        if (RangerDead == true)
        {
            return;
        }
        RangerDead = true;
        SceneController.RangerDead = true;
        PlayerPrefs.SetInt("HealthBarNoAmount", 0);
        PlayerPrefs.Save();

        NightVisionOff();
        WeaponStateController.HolsterGun();
        ItemsRefresh();

        MainLoop.AnimalsObj.BroadcastMessage("MakePause", 100, SendMessageOptions.DontRequireReceiver);
        MainLoop.BloodSplashGUIObj.SetActive(true);
        MainLoop.BloodSlashGUIObj.SetActive(true);
        // Run by MainLoop, which stays active while the ranger's objects may not.
        MainLoop.StartCoroutine(BloodShowing());
    }

    IEnumerator BloodShowing()
    {
        yield return new WaitForSeconds(BloodShowTime);
        MainLoop.BloodFinished();
    }

    void PickUpAddOne(string PrefKey)
    {
        PlayerPrefs.SetInt(PrefKey, PlayerPrefs.GetInt(PrefKey) + 1);
        PlayerPrefs.Save();
        MainLoop.PrefsUpdate();
        ItemsRefresh();
    }

    bool OnFoot()
    {
        return RangerDead == false && BikeRide == false && HorseRide == false && CanJeepDrive == false;
    }

    /// <summary>
    /// Draws the chosen weapon and sets the two weapon slots: the weapon in use shows big, and its
    /// slot offers the pistol back.
    /// </summary>
    void WeaponsUpdate()
    {
        ItemCompoundBowBigObj.SetActive(WeaponStateController.CompoundBowOn);
        ItemPistolCompoundObj.SetActive(WeaponStateController.CompoundBowOn);
        ItemPistolCrossbowBigObj.SetActive(PistolCrossbowOn);
        ItemPistolObj.SetActive(PistolCrossbowOn);
        ItemPistolCrossbowObj.SetActive(PistolCrossbowUnlocked && PistolCrossbowOn == false);
        WeaponStateController.UnHolsterGun();
        ItemsRefresh();
    }

    /// <summary>
    /// Shows each item the ranger can use now: only on foot, and only what this round unlocked.
    /// </summary>
    void ItemsRefresh()
    {
        bool Free = OnFoot();
        bool FireLit = CampFireObj.activeSelf;

        ItemMirrorObj.SetActive(Free && PortalUnlocked && AIPortalMirror != null);
        ItemStrapObj.SetActive(Free && ZipLineUnlocked);
        ItemMediKitObj.SetActive(Free && MediKitsUnlocked);
        ItemGasCanObj.SetActive(Free && GasCanisterUnlocked);
        ItemMinesObj.SetActive(Free && MinesUnlocked && PlayerPrefs.GetInt("ProxMineCount") > 0);
        ItemWhistleObj.SetActive(Free && MainLoop.OurNGUIMessages.MapHorseOn);
        TVNightGooglesButtonObj.SetActive(Free && NightVisonUnlocked);
        CampFireButtonObj.SetActive(Free && FireLit == false);
        TVCampFireButtonObj.SetActive(Free && FireLit == false);
        TVAddLogsButtonObj.SetActive(Free && FireLit && (UnlimitedLogsUnlocked || CampFireLogsNo > 0));
    }
}
