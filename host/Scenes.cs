// The start program's scene table: the loader scene it builds from the start flags, and one
// builder per scene name that LoadMainLoop loads.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Scenes
{
    /// <summary>Flags that only a test may set: the start program refuses them (purchase rule).</summary>
    public static readonly string[] TestOnlyFlags = { "AllUnlockedVersion", "AmazonUnderVersion" };

    /// <summary>Resets the engine, registers the scene table and builds the loader scene.</summary>
    public static LoadMainLoop Boot(IEnumerable<string> flags)
    {
        EngineLoop.Reset();
        EngineLoop.FillFields = Inspector.Fill;
        LoadMainLoop loader = null;
        EngineLoop.BuildScene(() => loader = Loader(flags));
        return loader;
    }

    static LoadMainLoop Loader(IEnumerable<string> flags)
    {
        GameObject obj = new GameObject("LoadMainLoop");
        obj.tag = "LoadingMainLoop";
        LoadMainLoop loader = obj.AddComponent<LoadMainLoop>();
        foreach (string flag in flags)
        {
            FieldInfo field = typeof(LoadMainLoop).GetField(flag, BindingFlags.Public | BindingFlags.Instance);
            if (field != null && field.FieldType == typeof(bool)) field.SetValue(loader, true);
            else Console.WriteLine("unknown flag: " + flag);
        }

        loader.SplashesObj = new GameObject("Splashes");
        loader.SplashObj = new GameObject[2];
        USplashScreen[] screens = new USplashScreen[2];
        for (int i = 0; i < 2; i++)
        {
            loader.SplashObj[i] = new GameObject("Splash" + i);
            loader.SplashObj[i].transform.parent = loader.SplashesObj.transform;
            screens[i] = loader.SplashObj[i].AddComponent<USplashScreen>();
            screens[i].m_SplashScreens = new[] { new USplashScreen.SplashScreen { m_time = 2f } };
        }
        loader.SplashObj[1].SetActive(false);
        loader.USplashScreen1 = screens[0];
        loader.USplashScreen2 = screens[1];

        GameObject playFab = new GameObject("PlayFabControl");
        loader.PlayFabControl = playFab.AddComponent<PlayFabControl>();
        loader.PlayFabControl.LoadDataObj = new GameObject("LoadDataObj");
        loader.PlayFabControl.LoadDataObj.SetActive(false);
        return loader;
    }
}
