// Stand-in for UnityEngine's asset records Texture, Texture2D (keeps its pixels), Sprite and Mesh.
namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture
    {
        readonly int width, height;
        readonly Color[] pixels;
        Color[] shown;

        /// <summary>A blank placeholder image (white, 256×256) where the art is missing.</summary>
        public Texture2D() : this(256, 256) { }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
            for (int i = 0; i < pixels.Length; i++) pixels[i] = Color.white;
            shown = (Color[])pixels.Clone();
        }

        /// <summary>Coordinates outside the image repeat it, as Unity's default wrap mode does.</summary>
        int Index(int x, int y)
        {
            x = ((x % width) + width) % width;
            y = ((y % height) + height) % height;
            return y * width + x;
        }

        public void SetPixel(int x, int y, Color color) { pixels[Index(x, y)] = color; }

        /// <summary>Hands the set pixels on to what is shown (the GPU's copy in Unity).</summary>
        public void Apply() { shown = (Color[])pixels.Clone(); }
    }

    public class Sprite : Object { }

    public class Mesh : Object { }
}
