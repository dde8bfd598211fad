using UnityEngine;

/// <summary>
/// The jeep: whether this round has it (JeepOn), whether the ranger drives it or shoots from it,
/// and putting it back at its start.
/// </summary>
public class CarMain : MonoBehaviour
{
    public GameObject JeepAllObj;
    public bool JeepOn;
    public bool CanJeepDrive;
    public bool JeepPickRiffle;
    public bool DriverSteer;
    public bool DisplayScope;
    public bool UnlimtedGas;

    public Transform JeepTransform;
    public Transform JeepStartTransform;
    public Rigidbody JeepRigidBody;
    public AudioSource JeepEngineSound;

    /// <summary>
    /// The ranger is out of the jeep and it stands still with its engine off.
    /// </summary>
    public void StopJeep()
    {
        CanJeepDrive = false;
        JeepPickRiffle = false;
        DriverSteer = false;
        DisplayScope = false;
        PauseBrakeStop();
        JeepEngineSound.Stop();
    }

    public void PauseBrakeStop()
    {
        JeepRigidBody.velocity = Vector3.zero;
    }

    public void Restart()
    {
        StopJeep();
        JeepTransform.position = JeepStartTransform.position;
        JeepTransform.rotation = JeepStartTransform.rotation;
        JeepAllObj.SetActive(JeepOn);
    }
}
