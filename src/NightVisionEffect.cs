using UnityEngine;

/// <summary>
/// The night-vision goggles' view. The component is enabled while the ranger wears the goggles.
/// </summary>
public class NightVisionEffect : MonoBehaviour
{
    public GameObject NightVisionObj;

    /// <summary>
    /// Shows the goggle view when the goggles are on, hides it when they are off.
    /// </summary>
    public void GooglesOn()
    {
        NightVisionObj.SetActive(enabled);
    }

    void OnDisable()
    {
        NightVisionObj.SetActive(false);
    }
}
