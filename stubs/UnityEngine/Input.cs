// Stand-in for UnityEngine.Input: keys and buttons the host presses for the next frame (down that
// frame, up the frame after), axes it holds until set again, and the mouse position.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None, Escape, UpArrow, DownArrow, LeftArrow, RightArrow, KeypadEnter, Return, Space, JoystickButton0 }

    public static class Input
    {
        static readonly HashSet<string> pressed = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get; set; }

        public static bool multiTouchEnabled { get; set; }

        /// <summary>The host presses a key (KeyCode name) or a button name for the next frame.</summary>
        public static void Press(string keyOrButton) { pressed.Add(keyOrButton); }

        /// <summary>The host holds an axis at a value from the next frame on.</summary>
        public static void SetAxis(string axis, float value) { axes[axis] = value; }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key.ToString()); }

        public static bool GetKeyUp(KeyCode key) { return up.Contains(key.ToString()); }

        public static bool GetButton(string button) { return down.Contains(button); }

        public static bool GetButtonDown(string button) { return down.Contains(button); }

        public static bool GetButtonUp(string button) { return up.Contains(button); }

        public static float GetAxis(string axis) { return axes.TryGetValue(axis, out float v) ? v : 0f; }

        /// <summary>Called by the player loop at the start of each frame.</summary>
        internal static void BeginFrame()
        {
            up.Clear();
            up.UnionWith(down);
            down.Clear();
            down.UnionWith(pressed);
            up.ExceptWith(down);
            pressed.Clear();
        }

        internal static void Reset()
        {
            pressed.Clear(); down.Clear(); up.Clear(); axes.Clear();
            mousePosition = Vector3.zero;
        }
    }
}
