// The Inspector data of the scenes: before Awake, each null serialized field of a script is
// filled as a scene would hold it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Inspector
{
    /// <summary>How many elements a null array gets, by "Type.Field"; others get DefaultLength.</summary>
    public static readonly Dictionary<string, int> ArrayLengths = new Dictionary<string, int>
    {
        // The 4x4 maps copy 130 spawn points into the other tables (SceneController.Start).
        ["SceneController.Safari4x4SpawnTransform"] = 130,
        ["SceneController.DinoSpawnTransform"] = 130,
        ["SceneController.SafariSpawnTransform"] = 130,
        ["SceneController.HumanSpawnTransform"] = 130,
    };

    /// <summary>Fields a scene leaves empty, by "Type.Field": the code finds them at run time.</summary>
    public static readonly HashSet<string> LeftEmpty = new HashSet<string> { "MainLoop.TutorialPartsObj" };

    /// <summary>The most elements any script indexes (TVControls walks 72 upgrade buttons).</summary>
    public const int DefaultLength = 72;

    /// <summary>Fills a new scene's scripts, then links the scripts of the scenes before it to its
    /// scripts, as if they all stood in one scene.</summary>
    public static void Fill(List<MonoBehaviour> scene)
    {
        foreach (MonoBehaviour script in scene) Fill(script);
        foreach (MonoBehaviour script in EngineLoop.Live().SelectMany(g => g.GetComponents<MonoBehaviour>()).Except(scene).ToList())
            foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.FieldType.Assembly.GetName().Name == "Game" && typeof(MonoBehaviour).IsAssignableFrom(f.FieldType)
                    && ReferenceEquals(f.GetValue(script), null) && f.GetCustomAttribute<HideInInspector>() == null)
                    f.SetValue(script, Blank(f.FieldType, null));
    }

    static void Fill(MonoBehaviour script)
    {
        Type type = script.GetType();
        if (type.Assembly.GetName().Name != "Game") return;
        foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            string label = type.Name + "." + f.Name;
            if (f.IsInitOnly || LeftEmpty.Contains(label)) continue;
            bool hidden = f.GetCustomAttribute<HideInInspector>() != null;
            object value = f.GetValue(script);
            if (f.FieldType.IsArray)
            {
                Type element = f.FieldType.GetElementType();
                Array array = (Array)value;
                if (array == null)
                {
                    int length = hidden ? 0 : ArrayLengths.TryGetValue(label, out int n) ? n : DefaultLength;
                    array = Array.CreateInstance(element, length);
                    f.SetValue(script, array);
                }
                if (hidden) continue;
                for (int i = 0; i < array.Length; i++)
                    if (array.GetValue(i) == null || array.GetValue(i) is UnityEngine.Object o && o == null)
                        array.SetValue(Blank(element, label + "[" + i + "]"), i);
            }
            else if (value == null || value is UnityEngine.Object o && o == null)
            {
                if (f.FieldType == typeof(string)) f.SetValue(script, hidden ? "" : label);
                else if (!hidden) f.SetValue(script, Blank(f.FieldType, label));
            }
        }
    }

    static object Blank(Type type, string label)
    {
        if (type == typeof(string)) return label;
        if (type == typeof(GameObject)) return new GameObject(label);
        if (typeof(Component).IsAssignableFrom(type))
        {
            if (type.Assembly.GetName().Name == "Game")
                return EngineLoop.Live().SelectMany(g => g.GetComponents<Component>()).FirstOrDefault(type.IsInstanceOfType);
            GameObject holder = new GameObject(label);
            return type == typeof(Transform) ? holder.transform : holder.AddComponent(type);
        }
        if (typeof(UnityEngine.Object).IsAssignableFrom(type))
        {
            UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
            asset.name = label;
            return asset;
        }
        if (type.IsClass && type.GetConstructor(Type.EmptyTypes) != null) return Activator.CreateInstance(type);
        return null;
    }
}
