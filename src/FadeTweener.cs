using UnityEngine;

/// <summary>
/// Fades its panel out over a second; the panel is opaque again each time it is shown.
/// </summary>
public class FadeTweener : MonoBehaviour
{
    public CanvasGroup FadeCanvasGroup;

    // Seconds to fade, within the 1.25 s that NGUIMessages waits before hiding the map.
    const float FadeTime = 1.0f;

    bool Fading;

    void OnEnable()
    {
        Fading = false;
        FadeCanvasGroup.alpha = 1;
    }

    public void BeginFadeOut()
    {
        FadeCanvasGroup.alpha = 1;
        Fading = true;
    }

    void Update()
    {
        if (Fading == false)
        {
            return;
        }
        FadeCanvasGroup.alpha = Mathf.Clamp01(FadeCanvasGroup.alpha - Time.deltaTime / FadeTime);
        if (FadeCanvasGroup.alpha <= 0)
        {
            Fading = false;
        }
    }
}
