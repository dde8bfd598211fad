// The start program's typed commands, one a line: frames, call, send, set, show, key, button,
// axis, spawn, prefs, quit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Reflection flags shared by every lookup below: public and non-public, instance and static. This
/// lets a command reach private fields and static members of the game's scripts by name.
/// </summary>
public static class Commands
{
    const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    /// <summary>Runs one command line; returns false on quit.</summary>
    public static bool Run(string line)
    {
        // Splits the line into words on whitespace and keeps a double-quoted run as one word
        // without its quotes, so `set Label.text "game over"` gives set, Label.text and game over.
        // An unclosed quote matches only the plain branch, so `"game` keeps its quote mark.
        List<string> words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToList();
        // Blank lines and lines whose first word starts with # do nothing and count as success, so
        // a command script can hold comments.
        if (words.Count == 0 || words[0].StartsWith("#")) return true;
        string[] args = words.Skip(1).ToArray();
        try
        {
            // call and set first pass their arguments to Scenes.RefuseStoreOnly. An exception from
            // it lands in the catch below, and the command then does nothing.
            if (words[0] == "call" || words[0] == "set") Scenes.RefuseStoreOnly(args);
            switch (words[0])
            {
                case "frames":
                    // frames with no count runs exactly one frame. A count that is not a number
                    // throws FormatException, which the catch prints.
                    int n = args.Length > 0 ? int.Parse(args[0]) : 1;
                    for (int i = 0; i < n; i++) EngineLoop.Frame();
                    break;
                case "call": Call(args[0], args.Skip(1).ToArray()); break;
                // An unknown object name makes GameObject.Find return null, so the call throws and
                // the catch reports it.
                case "send": GameObject.Find(args[0]).SendMessage(args[1], null, SendMessageOptions.RequireReceiver); break;
                // Every word after the path is rejoined with single spaces, so quoted and unquoted
                // multi-word values end up the same.
                case "set": Set(args[0], string.Join(" ", args.Skip(1))); break;
                case "show": Console.WriteLine(args[0] + " = " + Format(Show(args[0]))); break;
                case "key":
                case "button": Input.Press(args[0]); break;
                // The axis value is parsed with the invariant culture, so 0.5 reads the same
                // whatever the machine's locale.
                case "axis": Input.SetAxis(args[0], float.Parse(args[1], CultureInfo.InvariantCulture)); break;
                case "spawn": Spawn(args); break;
                case "prefs":
                    // The UNITY_PLAYERPREFS environment variable names the prefs file, with
                    // playerprefs.txt as the fallback. If the file does not exist, nothing is
                    // printed.
                    string path = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") ?? "playerprefs.txt";
                    if (File.Exists(path)) Console.Write(File.ReadAllText(path));
                    break;
                // quit is the only way to get false back. Errors still return true, so the session
                // goes on.
                case "quit": return false;
                default: Console.WriteLine("unknown command: " + words[0]); break;
            }
        }
        catch (Exception e)
        {
            // Invoked methods and reflected setters wrap their exceptions in
            // TargetInvocationException. Unwrapping it prints the game's own exception type and
            // message.
            if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            // Only the first stack-trace line is printed, trimmed, under the message. With no
            // trace, that extra line is left off.
            string at = (e.StackTrace ?? "").Split('\n').FirstOrDefault()?.Trim();
            Console.WriteLine(e.GetType().Name + ": " + e.Message + (string.IsNullOrEmpty(at) ? "" : "\n  " + at));
        }
        return true;
    }

    /// <summary>A type of the game, the engine stand-in or an outside stand-in, by its short name.</summary>
    public static Type FindType(string name)
    {
        // The game's assembly is searched before the one holding GameObject, so a game type hides
        // an engine type with the same short name. Nested types never match.
        foreach (Assembly a in new[] { typeof(LoadMainLoop).Assembly, typeof(GameObject).Assembly })
        {
            Type t = a.GetTypes().FirstOrDefault(x => x.Name == name && !x.IsNested);
            if (t != null) return t;
        }
        throw new ArgumentException("no type " + name);
    }

    /// <summary>The scene's instance of a script or component type (the first one, active or not).</summary>
    public static object Instance(Type type)
    {
        // Non-component types return null, which callers then use as the target for static
        // members.
        if (!typeof(Component).IsAssignableFrom(type)) return null;
        // Scans the components of every object from EngineLoop.Live, in that order, and takes the
        // first one of the type or a subclass.
        object found = EngineLoop.Live().SelectMany(g => g.GetComponents<Component>()).FirstOrDefault(type.IsInstanceOfType);
        if (found == null) throw new ArgumentException("no " + type.Name + " in the scene");
        return found;
    }

    static void Call(string target, string[] args)
    {
        // Only parts[1] is used as the method name. Extra dots are ignored, and a target with no
        // dot throws IndexOutOfRangeException.
        string[] parts = target.Split('.');
        Type type = FindType(parts[0]);
        // Overloads are told apart only by argument count. When two share a count, whichever
        // GetMethods lists first wins.
        MethodInfo m = type.GetMethods(Members).FirstOrDefault(x => x.Name == parts[1] && x.GetParameters().Length == args.Length);
        if (m == null) throw new ArgumentException("no method " + target + " with " + args.Length + " arguments");
        object[] values = m.GetParameters().Select((p, i) => Convert(args[i], p.ParameterType)).ToArray();
        // Instance methods run on the scene's first component of the type, as found by Instance.
        object result = m.Invoke(m.IsStatic ? null : Instance(type), values);
        // A returned IEnumerator is started as a coroutine on that component instead of being
        // printed. Any other non-void result is printed through Format.
        if (result is IEnumerator routine && Instance(type) is MonoBehaviour b) b.StartCoroutine(routine);
        else if (m.ReturnType != typeof(void)) Console.WriteLine(target + " returned " + Format(result));
    }

    static object Convert(string text, Type type)
    {
        // The checks run in order: strings pass through, and enums parse by their exact member
        // name. Components, GameObjects and Vector3 come next, and anything else goes to
        // ChangeType with the invariant culture.
        if (type == typeof(string)) return text;
        if (type.IsEnum) return Enum.Parse(type, text);
        if (typeof(Component).IsAssignableFrom(type))
        {
            // A tag match wins over a name match. The parameter gets the object's transform for
            // Transform, or else its component of that type, which may be null.
            GameObject g = GameObject.FindWithTag(text) ?? GameObject.Find(text);
            if (g == null) throw new ArgumentException("no object tagged or named " + text);
            return type == typeof(Transform) ? g.transform : g.GetComponent(type);
        }
        // GameObject parameters try the name first and the tag second, the reverse of components.
        // They may yield null with no error.
        if (type == typeof(GameObject)) return GameObject.Find(text) ?? GameObject.FindWithTag(text);
        if (type == typeof(Vector3))
        {
            // The parentheses are optional. Example: "(1, 2.5, 0)" gives (1, 2.5, 0). Fewer than
            // three numbers throws IndexOutOfRangeException, and any extra numbers are ignored.
            float[] v = text.Trim('(', ')').Split(',').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            return new Vector3(v[0], v[1], v[2]);
        }
        return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    /// <summary>Follows a path such as MainLoop.XPBarTxt.text, SceneController.HiveUsed[2],
    /// Book.BookAni[Open].time, or from an object by name: Copy.Renderer.lightmapIndex.</summary>
    public static object Show(string path)
    {
        string[] parts = path.Split('.');
        GameObject named = null;
        Type type;
        // The first segment is read as a type name. Only when no type has that name but a scene
        // object does, the filter stores the object in named and the walk starts from it.
        // Otherwise the ArgumentException propagates.
        try { type = FindType(parts[0]); }
        catch (ArgumentException) when ((named = GameObject.Find(parts[0])) != null) { type = typeof(GameObject); }
        // For a component type the walk starts at its scene instance. For any other type it starts
        // at null, so the next segment reads a static member.
        object current = named ?? Instance(type);
        for (int i = 1; i < parts.Length; i++)
        {
            // Each later segment is a member name with an optional [key] of word characters.
            Match m = Regex.Match(parts[i], @"^(\w+)(?:\[(\w+)\])?$");
            // Members are looked up on the current value's runtime type. The root type is used
            // only while current is null, that is, for static access.
            current = Member(current, current?.GetType() ?? type, m.Groups[1].Value);
            // A numeric key indexes the value as an IList. Any other key goes as a string to the
            // Item indexer, as in Book.BookAni[Open].
            if (m.Groups[2].Success)
                current = int.TryParse(m.Groups[2].Value, out int k) ? ((IList)current)[k] : current.GetType().GetProperty("Item").GetValue(current, new object[] { m.Groups[2].Value });
        }
        return current;
    }

    /// <summary>
    /// Fields are tried before properties. On a GameObject, a name that is neither is taken as a
    /// component type, as in Copy.Renderer.
    /// </summary>
    static object Member(object obj, Type type, string name)
    {
        FieldInfo f = type.GetField(name, Members);
        if (f != null) return f.GetValue(obj);
        PropertyInfo p = type.GetProperty(name, Members);
        if (p != null) return p.GetValue(obj);
        if (obj is GameObject g) return g.GetComponent(FindType(name));
        throw new ArgumentException("no member " + name + " on " + type.Name);
    }

    /// <summary>
    /// The path splits at its last dot. A single-word owner is a type: its scene instance is
    /// written, or its statics when it is not a component. A longer owner is resolved through Show.
    /// A path with no dot makes Substring throw.
    /// </summary>
    static void Set(string path, string text)
    {
        int dot = path.LastIndexOf('.');
        string owner = path.Substring(0, dot), name = path.Substring(dot + 1);
        object obj = owner.Contains('.') ? Show(owner) : Instance(FindType(owner));
        // When the owner resolves to null (static members), the owner text is looked up again as a
        // type name.
        Type type = obj?.GetType() ?? FindType(owner);
        FieldInfo f = type.GetField(name, Members);
        // The text is converted to the member's declared type through Convert. Fields come before
        // properties, matching Member.
        if (f != null) f.SetValue(obj, Convert(text, f.FieldType));
        else
        {
            PropertyInfo p = type.GetProperty(name, Members) ?? throw new ArgumentException("no member " + name + " on " + type.Name);
            p.SetValue(obj, Convert(text, p.PropertyType));
        }
    }

    /// <summary>spawn Name [tag] [Component...]: a scene object, its scripts filled and woken as a scene's.</summary>
    static void Spawn(string[] args)
    {
        // Every word after the name that names a component type adds that component. Any other
        // word becomes the tag, so with several such words the last one wins.
        EngineLoop.BuildScene(() =>
        {
            GameObject g = new GameObject(args[0]);
            foreach (string word in args.Skip(1))
            {
                Type t = null;
                try { t = FindType(word); } catch (ArgumentException) { }
                if (t != null && typeof(Component).IsAssignableFrom(t)) g.AddComponent(t);
                else g.tag = word;
            }
        });
    }

    /// <summary>
    /// Engine objects that were destroyed compare equal to null and print as null. Strings are
    /// tested before IEnumerable so they are not split into characters. Collections print as [a,
    /// b], with each item formatted recursively.
    /// </summary>
    public static string Format(object value)
    {
        if (value == null || value is UnityEngine.Object o && o == null) return "null";
        if (value is string s) return s;
        if (value is UnityEngine.Object u) return u.name;
        if (value is IEnumerable e) return "[" + string.Join(", ", e.Cast<object>().Select(Format)) + "]";
        if (value is IFormattable f) return f.ToString(null, CultureInfo.InvariantCulture);
        return value.ToString();
    }
}
