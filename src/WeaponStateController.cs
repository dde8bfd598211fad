using UnityEngine;

/// <summary>
/// The ranger's weapon: drawn (gunOn) or in the holster, the compound bow or the gun, and the clips
/// that MainLoop.PrefsUpdate loads, and the bullets saved under "bullets". Holstering and drawing can
/// be asked every frame.
/// </summary>
public class WeaponStateController : MonoBehaviour
{
    public bool gunOn;
    public bool CompoundBowOn;
    public bool UnlimitedClips;
    public int GunClipsNo;
    public int bullets;

    public GameObject GunObj;
    public GameObject CompoundBowObj;

    void Awake()
    {
        bullets = PlayerPrefs.GetInt("bullets");
    }

    public void HolsterGun()
    {
        gunOn = false;
        GunObj.SetActive(false);
        CompoundBowObj.SetActive(false);
    }

    public void UnHolsterGun()
    {
        gunOn = true;
        GunObj.SetActive(CompoundBowOn == false);
        CompoundBowObj.SetActive(CompoundBowOn);
    }
}
