using UnityEngine;

/// <summary>
/// Store RenderSettings into variables before rendering and sets RenderSettings to preset values. 
/// When rendering is finished they are restored.
/// Fogging is turned off and ambient light is set to white while this camera renders.
/// </summary>
[RequireComponent(typeof(Camera))]
public class SkyCameraInspector : MonoBehaviour
{
    /// <summary>
    /// RenderSettings are global, so scene values are saved here and restored in OnPostRender.
    /// Other cameras then render with the scene's fog and light.
    /// </summary>
    bool _isFogEnabled;
    Color _ambientLight;

    /// <summary>
    /// Store RenderSettings into variables before rendering and sets RenderSettings to preset values.
    /// </summary>
    public void OnPreRender()
    {
        _isFogEnabled = RenderSettings.fog;
        _ambientLight = RenderSettings.ambientLight;

        RenderSettings.fog = false;
        RenderSettings.ambientLight = new Color(1f, 1f, 1f);
    }

    /// <summary>
    /// Restore RenderSettings after OnPreRender
    /// </summary>
    public void OnPostRender()
    {
        RenderSettings.fog = _isFogEnabled;
        RenderSettings.ambientLight = _ambientLight;
    }
}
