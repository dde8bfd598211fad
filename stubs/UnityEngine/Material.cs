// Stand-in for UnityEngine.Material and Shader: a material keeps its shader and every property set
// on it; Shader.Find names a shader record.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

        public static Shader Find(string name)
        {
            Shader s;
            if (!shaders.TryGetValue(name, out s)) shaders[name] = s = new Shader { name = name };
            return s;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public Shader shader;

        public Material() { }

        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            properties = new Dictionary<string, object>(source.properties);
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Texture mainTexture
        {
            get { return properties.TryGetValue("_MainTex", out object v) ? v as Texture : null; }
            set { SetTexture("_MainTex", value); }
        }

        /// <summary>True once a value is kept under the name (the scene's or a script's).</summary>
        public bool HasProperty(string name) { return properties.ContainsKey(name); }

        public void SetFloat(string name, float value) { properties[name] = value; }

        public void SetColor(string name, Color value) { properties[name] = value; }

        public Color GetColor(string name) { return properties.TryGetValue(name, out object v) && v is Color c ? c : Color.white; }

        public void SetTexture(string name, Texture value) { properties[name] = value; }
    }
}
