// Stand-in for the Android device behind AndroidJavaClass/AndroidJavaObject: it answers the
// UI-mode calls with Android's own constants, as a normal device unless the host says television.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        /// <summary>The host sets this true to make the device a television.</summary>
        public static bool Television;

        protected readonly string javaName;

        public AndroidJavaObject(string javaName) { this.javaName = javaName; }

        public T GetStatic<T>(string field)
        {
            object v;
            switch (javaName + "." + field)
            {
                case "com.unity3d.player.UnityPlayer.currentActivity": v = new AndroidJavaObject("android.app.Activity"); break;
                case "android.content.Context.UI_MODE_SERVICE": v = new AndroidJavaObject("uimode"); break;
                case "android.content.res.Configuration.UI_MODE_TYPE_TELEVISION": v = 4; break;
                default: throw new Exception("java.lang.NoSuchFieldError: " + javaName + "." + field);
            }
            return (T)v;
        }

        public T Call<T>(string method, params object[] args)
        {
            object v;
            if (method == "getSystemService" && args.Length == 1 && args[0] is AndroidJavaObject s && s.javaName == "uimode")
                v = new AndroidJavaObject("android.app.UiModeManager");
            else if (method == "getCurrentModeType" && javaName == "android.app.UiModeManager")
                v = Television ? 4 : 1;
            else throw new Exception("java.lang.NoSuchMethodError: " + javaName + "." + method);
            return (T)v;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
