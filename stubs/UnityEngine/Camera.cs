// Stand-in for UnityEngine.Camera: a record of its view settings, Camera.main, and the frame's
// render, which sends OnPreRender then OnPostRender to the scripts on each active enabled camera.
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        static Camera() { EngineLoop.Render += RenderFrame; }

        public float fieldOfView = 60f;
        public float orthographicSize = 5f;

        /// <summary>Width over height of the view; a landscape 16:9 screen unless the host sets another.</summary>
        public float aspect = 16f / 9f;

        /// <summary>The first enabled camera tagged "MainCamera" on an active object.</summary>
        public static Camera main
        {
            get
            {
                return EngineLoop.Live().Where(g => g.activeInHierarchy && g.tag == "MainCamera")
                    .SelectMany(g => g.GetComponents<Camera>()).FirstOrDefault(c => c.enabled);
            }
        }

        static void RenderFrame()
        {
            foreach (Camera cam in EngineLoop.Live().SelectMany(g => g.GetComponents<Camera>()).ToList())
            {
                if (cam.destroyed || !cam.isActiveAndEnabled) continue;
                foreach (MonoBehaviour b in cam.GetComponents<MonoBehaviour>())
                    if (b.enabled) EngineLoop.Call(b, "OnPreRender", null);
                foreach (MonoBehaviour b in cam.GetComponents<MonoBehaviour>())
                    if (b.enabled) EngineLoop.Call(b, "OnPostRender", null);
            }
        }
    }
}
