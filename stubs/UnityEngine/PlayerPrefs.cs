// Stand-in for Unity's PlayerPrefs: kept in the file PlayerPrefs.txt under
// Application.persistentDataPath, one "type key = value" line each, written whole on every change.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath))
                    {
                        int eq = line.IndexOf(" = ");
                        if (line.Length < 2 || eq < 0) continue;
                        string key = line.Substring(2, eq - 2), raw = Unescape(line.Substring(eq + 3));
                        values[key] = line[0] == 'i' ? int.Parse(raw, CultureInfo.InvariantCulture)
                            : line[0] == 'f' ? float.Parse(raw, CultureInfo.InvariantCulture) : (object)raw;
                    }
                return values;
            }
        }

        /// <summary>Reads the file again (the data folder changed).</summary>
        public static void Reload() => values = null;

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) => Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        internal static IEnumerable<string> Keys => Values.Keys.ToList();
        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static void DeleteKey(string key) { Values.Remove(key); Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }

        /// <summary>
        /// Each set or delete writes the whole file at once here, while Unity keeps changes in
        /// memory until Save is called or the application quits.
        /// </summary>
        static void Set(string key, object value) { Values[key] = value; Save(); }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            // Written aside and moved in, so that a reader never finds the file half written.
            File.WriteAllLines(FilePath + ".new", Values.Select(p =>
                (p.Value is int ? "i " : p.Value is float ? "f " : "s ") + p.Key + " = " +
                Escape(p.Value is float f ? f.ToString(CultureInfo.InvariantCulture) : p.Value.ToString())));
            File.Move(FilePath + ".new", FilePath, true);
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length) { c = s[++i]; c = c == 'n' ? '\n' : c == 'r' ? '\r' : c; }
                sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
