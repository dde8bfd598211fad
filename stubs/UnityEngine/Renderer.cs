// Stand-in for UnityEngine's renderer components (Renderer, SkinnedMeshRenderer, SpriteRenderer,
// TrailRenderer): records of what is set; nothing is drawn.
namespace UnityEngine
{
    public class Renderer : Component
    {
        Material shared;
        bool instanced;
        public bool enabled = true;
        public int lightmapIndex = -1;
        public Vector4 lightmapScaleOffset = new Vector4(1, 1, 0, 0);

        /// <summary>This renderer's own copy of its material, made on first use as Unity does.</summary>
        public Material material
        {
            get
            {
                if (!instanced)
                {
                    Material source = shared ?? new Material { name = "Default-Material", shader = Shader.Find("Standard") };
                    shared = new Material(source) { name = source.name + " (Instance)" };
                    instanced = true;
                }
                return shared;
            }
            set { shared = value; instanced = true; }
        }
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh;
    }

    public class SpriteRenderer : Renderer { }

    public class TrailRenderer : Renderer
    {
        public float time = 5f;
        public float startWidth = 1f;
        public float endWidth = 1f;
    }
}
