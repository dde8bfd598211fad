// Stand-in for UnityEngine's scene-wide render records: RenderSettings, QualitySettings and
// StaticBatchingUtility (which records each root it combined).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class RenderSettings
    {
        public static bool fog { get; set; }
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
        public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
        public static Color fogColor { get; set; } = new Color(0.5f, 0.5f, 0.5f, 1f);
        public static Material skybox { get; set; }
    }

    public static class QualitySettings
    {
        public static float shadowDistance { get; set; } = 150f;
        public static float lodBias { get; set; } = 1f;
    }

    public static class StaticBatchingUtility
    {
        /// <summary>Every root whose static meshes were combined, in order.</summary>
        public static readonly List<GameObject> Combined = new List<GameObject>();

        public static void Combine(GameObject staticBatchRoot) { Combined.Add(staticBatchRoot); }
    }
}
