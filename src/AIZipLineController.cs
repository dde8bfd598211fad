/*
 * Carries the ranger along the zip line. ZipLineStrapOnSetUp starts a ride only when none is
 * running, the line is unlocked, the ranger is alive and he stands within 4 units of the start,
 * then snaps him onto the start. Update then moves him straight toward the end at 12 units a
 * second while the game runs, snapping him onto the end when one step would reach it.
 */
using UnityEngine;

/// <summary>
/// The zip line. With the strap unlocked and the ranger at its start, strapping on carries him
/// along the line to its end.
/// </summary>
public class AIZipLineController : MonoBehaviour
{
    public Transform ZipLineStartTransform;
    public Transform ZipLineEndTransform;

    public AIHumanCharacterController AIHumanCharacterController;
    public SceneController SceneController;

    const float StrapOnDistance = 4.0f;
    const float ZipLineSpeed = 12.0f;

    bool ZipLineRiding;

    public void ZipLineStrapOnSetUp()
    {
        Transform Ranger = AIHumanCharacterController.HumanTransform;
        if (ZipLineRiding == true || AIHumanCharacterController.ZipLineUnlocked == false || AIHumanCharacterController.RangerDead == true)
        {
            return;
        }
        if (Vector3.Distance(Ranger.position, ZipLineStartTransform.position) > StrapOnDistance)
        {
            return;
        }
        Ranger.position = ZipLineStartTransform.position;
        ZipLineRiding = true;
    }

    void Update()
    {
        if (ZipLineRiding == false || SceneController.GamePaused == true)
        {
            return;
        }

        Transform Ranger = AIHumanCharacterController.HumanTransform;
        Vector3 ToEnd = ZipLineEndTransform.position - Ranger.position;
        float Step = ZipLineSpeed * Time.deltaTime;
        // Example: at 60 frames a second a step is 0.2 units, so the ride ends once 0.2 units or
        // fewer remain.
        if (ToEnd.magnitude <= Step)
        {
            Ranger.position = ZipLineEndTransform.position;
            ZipLineRiding = false;
            return;
        }
        Ranger.position += ToEnd.normalized * Step;
    }
}
