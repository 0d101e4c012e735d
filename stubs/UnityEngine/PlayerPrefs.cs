// Stand-in for Unity's PlayerPrefs: keys kept in memory, written by Save to PlayerPrefs.txt in the
// working directory and read back from it on first use, so values survive between runs.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, object> prefs;

        static Dictionary<string, object> Prefs => prefs ??= Load();

        /// <summary>Every key and value, for the example's screen.</summary>
        public static IEnumerable<KeyValuePair<string, object>> Entries => Prefs.OrderBy(p => p.Key);

        public static int GetInt(string key) => Prefs.TryGetValue(key, out object value) && value is int i ? i : 0;
        public static float GetFloat(string key) => Prefs.TryGetValue(key, out object value) && value is float f ? f : 0f;
        public static string GetString(string key) => Prefs.TryGetValue(key, out object value) && value is string s ? s : "";

        public static void SetInt(string key, int value) => Prefs[key] = value;
        public static void SetFloat(string key, float value) => Prefs[key] = value;
        public static void SetString(string key, string value) => Prefs[key] = value;

        public static void DeleteAll()
        {
            prefs = new Dictionary<string, object>();
        }

        /// <summary>
        /// Only this call writes the file; Unity also writes prefs when the application quits.
        /// </summary>
        public static void Save()
        {
            File.WriteAllLines(FileName, Prefs.Select(p => $"{Kind(p.Value)}\t{p.Key}\t{string.Format(CultureInfo.InvariantCulture, "{0}", p.Value)}"));
        }

        static char Kind(object value) => value is int ? 'I' : value is float ? 'F' : 'S';

        static Dictionary<string, object> Load()
        {
            var loaded = new Dictionary<string, object>();
            foreach (string[] line in File.Exists(FileName) ? File.ReadAllLines(FileName).Select(l => l.Split('\t', 3)) : new string[0][])
            {
                loaded[line[1]] = line[0] == "I" ? int.Parse(line[2]) : line[0] == "F" ? float.Parse(line[2], CultureInfo.InvariantCulture) : line[2];
            }
            return loaded;
        }
    }
}
