using UnityEngine;

/// <summary>
/// The river boat: whether this round has it (BoatOn), whether the ranger drives it, and putting
/// it back at its start.
/// </summary>
public class RiverBoatMain : MonoBehaviour
{
    public bool BoatOn;
    public bool CanDriveBoat;

    public GameObject BoatObj;
    public Transform BoatTransform;
    public Transform BoatStartTransform;

    public void Restart()
    {
        CanDriveBoat = false;
        BoatTransform.position = BoatStartTransform.position;
        BoatTransform.rotation = BoatStartTransform.rotation;
        BoatObj.SetActive(BoatOn);
    }
}
