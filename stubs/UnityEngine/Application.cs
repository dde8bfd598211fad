// Stand-in for UnityEngine.Application, Screen, Cursor, SystemInfo and Debug: values the host may
// set; OpenURL, ExternalEval, Quit and the logs print one line each.
using System;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android, WebGLPlayer, tvOS, WSAPlayerX64 }

    public enum ThreadPriority { Low, BelowNormal, Normal, High }

    public enum DeviceType { Unknown, Handheld, Console, Desktop }

    public enum CursorLockMode { None, Locked, Confined }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

        /// <summary>
        /// Always false here, so editor-only branches never run.
        /// </summary>
        public static bool isEditor { get { return false; } }

        public static int targetFrameRate { get; set; } = -1;

        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.BelowNormal;

        /// <summary>
        /// Nothing is opened here; the address is only printed.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("[OpenURL] " + url); }

        public static void ExternalEval(string script) { Console.WriteLine("[ExternalEval] " + script); }

        /// <summary>
        /// Quit only prints a line here and stops nothing, unlike Unity, where it closes the
        /// player.
        /// </summary>
        public static void Quit() { Console.WriteLine("[Quit]"); }
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; }
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; }
        public static bool autorotateToLandscapeRight { get; set; }
        public static bool fullScreen { get; set; }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        public static CursorLockMode lockState { get; set; }
    }

    public static class SystemInfo
    {
        public static DeviceType deviceType { get; set; } = DeviceType.Handheld;
        public static string deviceModel { get; set; } = "";
        public static string graphicsDeviceName { get; set; } = "";
        public static string deviceUniqueIdentifier { get; set; } = "device-0001";
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }

        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }
}
