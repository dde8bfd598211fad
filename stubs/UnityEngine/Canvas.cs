// Stand-in for UnityEngine's UI layout records: Canvas (render mode), CanvasGroup and RectTransform.
namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode;
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }

    public class RectTransform : Transform
    {
        /// <summary>The position relative to the anchors; anchors and pivot sit at the parent's centre here.</summary>
        public Vector3 anchoredPosition3D
        {
            get { return localPosition; }
            set { localPosition = value; }
        }
    }
}
