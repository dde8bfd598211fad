using UnityEngine;

/// <summary>
/// The third-person camera behind the ranger. The control scheme saved by ChooseControlSystem sets
/// how look input turns it: pad controls move the view by the distance dragged, joystick controls
/// turn it at a rate while held. Easy controls, and riding the bike, swing it back behind the
/// ranger when there is no look input. "ControlsSlider" is the aim sensitivity.
/// </summary>
public class ShooterGameCamera : MonoBehaviour
{
    public bool EasyControls;
    public bool PadControls;
    public bool InvertYOn;
    public bool Tutorial;
    public bool BikeRide;
    public float SmoothFollowHumanDistance = 3.0f;

    public Transform HumanTransform;
    public SceneController SceneController;

    // Degrees a full drag (pad) or a second of full stick (joystick) turns at sensitivity 1.
    const float PadTurn = 10.0f;
    const float JoystickTurn = 180.0f;
    const float FollowRate = 3.0f;
    const float EyeHeight = 1.6f;

    float AimSensitivity = 0.5f;
    float StartFollowDistance;
    float angleH;
    float angleV;

    void Awake()
    {
        StartFollowDistance = SmoothFollowHumanDistance;
    }

    public void UpdateControls()
    {
        EasyControls = PlayerPrefs.GetInt("EasyControls") > 0;
        PadControls = PlayerPrefs.GetInt("PadControls") > 0;
    }

    /// <summary>
    /// Re-reads the saved sensitivity, kept within the 0.1..0.97 that the sliders allow.
    /// </summary>
    public void AimSensitivityUpdate()
    {
        AimSensitivity = Mathf.Clamp(PlayerPrefs.GetFloat("ControlsSlider"), 0.1f, 0.97f);
    }

    /// <summary>
    /// Round start: behind the ranger at the start distance, on foot, with the saved settings.
    /// </summary>
    public void Restart()
    {
        BikeRide = false;
        SmoothFollowHumanDistance = StartFollowDistance;
        angleH = HumanTransform.eulerAngles.y;
        angleV = 0;
        UpdateControls();
        AimSensitivityUpdate();
    }

    void LateUpdate()
    {
        if (SceneController.GamePaused == true)
        {
            return;
        }

        float LookX = Input.GetAxis("Mouse X");
        float LookY = Input.GetAxis("Mouse Y");
        if (InvertYOn == true)
        {
            LookY = -LookY;
        }

        if (PadControls == true)
        {
            angleH += LookX * AimSensitivity * PadTurn;
            angleV -= LookY * AimSensitivity * PadTurn;
        }
        else
        {
            angleH += LookX * AimSensitivity * JoystickTurn * Time.deltaTime;
            angleV -= LookY * AimSensitivity * JoystickTurn * Time.deltaTime;
        }

        if ((EasyControls == true || BikeRide == true) && LookX == 0 && LookY == 0)
        {
            // The shorter way round to the ranger's heading.
            float Turn = (HumanTransform.eulerAngles.y - angleH) % 360.0f;
            if (Turn > 180.0f)
            {
                Turn -= 360.0f;
            }
            if (Turn < -180.0f)
            {
                Turn += 360.0f;
            }
            angleH += Turn * Mathf.Clamp01(FollowRate * Time.deltaTime);
            angleV = Mathf.Lerp(angleV, 0, FollowRate * Time.deltaTime);
        }
        angleV = Mathf.Clamp(angleV, -60, 60);

        Quaternion LookRotation = Quaternion.Euler(angleV, angleH, 0);
        transform.rotation = LookRotation;
        transform.position = HumanTransform.position + Vector3.up * EyeHeight - LookRotation * Vector3.forward * SmoothFollowHumanDistance;
    }
}
