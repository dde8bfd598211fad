// Stand-in for UnityEngine.Time: one frame is 1/30 s of game time.
namespace UnityEngine
{
    public static class Time
    {
        public const float FrameLength = 1f / 30f;

        public static float time { get; private set; }

        /// <summary>
        /// Always 1/30, unlike Unity's measured frame time.
        /// </summary>
        public static float deltaTime { get { return FrameLength; } }

        public static int frameCount { get; private set; }

        internal static void Advance()
        {
            frameCount++;
            time = frameCount * FrameLength;
        }

        internal static void Reset() { time = 0; frameCount = 0; }
    }
}
