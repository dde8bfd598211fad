using UnityEngine;

/// <summary>
/// The portal mirror (object "PortalMirror"), used when this round has unlocked it
/// (PortalActivate). The ranger's mirror item steps him out in front of it.
/// </summary>
public class AIPortalMirror : MonoBehaviour
{
    public bool PortalActivate;
    public Transform PortalStartTransform;

    /// <summary>
    /// Puts an unlocked mirror back at its place and shows it; a locked one is left alone.
    /// </summary>
    public void Restart()
    {
        if (PortalActivate == false)
        {
            return;
        }
        transform.position = PortalStartTransform.position;
        transform.rotation = PortalStartTransform.rotation;
        gameObject.SetActive(true);
    }
}
