/*
 * Brings the horse to the ranger after a whistle. Whistle sets HorseWhistled unless the horse is
 * being ridden. Each Update that is not paused turns the horse on the flat toward the ranger and
 * moves it at 8 units a second, clamped so it stops exactly 3 units away, where the flag clears.
 */
using UnityEngine;

/// <summary>
/// The horse. A whistle calls it: it runs to the ranger and stops beside him.
/// </summary>
public class AHorseCharacterController : MonoBehaviour
{
    public bool HorseRide;
    public bool HorseWhistled;

    public Transform HumanTransform;
    public AudioSource WhistleSound;
    public SceneController SceneController;
    const float HorseRunSpeed = 8.0f;
    const float HorseStopDistance = 3.0f;

    public void Whistle()
    {
        if (HorseRide == true)
        {
            return;
        }
        WhistleSound.Play();
        HorseWhistled = true;
    }

    void Update()
    {
        if (HorseWhistled == false || HorseRide == true || SceneController.GamePaused == true)
        {
            return;
        }

        Vector3 ToRanger = HumanTransform.position - transform.position;
        ToRanger.y = 0;
        float Distance = ToRanger.magnitude;
        if (Distance <= HorseStopDistance)
        {
            HorseWhistled = false;
            return;
        }
        float Step = HorseRunSpeed * Time.deltaTime;
        // Example: 5 units away with a 0.5 s frame, the 4-unit step is cut to 2, so the horse
        // lands exactly 3 units away.
        if (Step > Distance - HorseStopDistance)
        {
            Step = Distance - HorseStopDistance;
        }
        transform.rotation = Quaternion.LookRotation(ToRanger);
        transform.position += ToRanger.normalized * Step;
    }
}
