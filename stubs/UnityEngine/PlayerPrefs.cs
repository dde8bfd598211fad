// Stand-in for UnityEngine.PlayerPrefs: kept in a text file, one "type<TAB>key<TAB>value" a line;
// the environment variable UNITY_PLAYERPREFS names the file (default playerprefs.txt here).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, (char type, string value)> prefs;

        static string Path
        {
            get { return Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") ?? "playerprefs.txt"; }
        }

        static Dictionary<string, (char type, string value)> Prefs
        {
            get
            {
                if (prefs != null) return prefs;
                prefs = new Dictionary<string, (char, string)>();
                if (File.Exists(Path))
                    foreach (string line in File.ReadAllLines(Path))
                    {
                        string[] f = line.Split('\t');
                        if (f.Length == 3) prefs[f[1]] = (f[0][0], f[2]);
                    }
                return prefs;
            }
        }

        internal static void Reload() { prefs = null; }

        static void Set(string key, char type, string value)
        {
            Prefs[key] = (type, value);
            // Every set rewrites the whole file at once, whereas Unity keeps changes in memory
            // until Save or quit.
            Save();
        }

        static string Get(string key, char type)
        {
            return Prefs.TryGetValue(key, out var v) && v.type == type ? v.value : null;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            string v = Get(key, 'i');
            return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
        }

        public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            string v = Get(key, 'f');
            return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture);
        }

        public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }




        public static void Save()
        {
            File.WriteAllLines(Path, Prefs.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Value.type + "\t" + p.Key + "\t" + p.Value.value));
        }
    }
}
