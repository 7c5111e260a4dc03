// Stand-in for UnityEngine (Unity engine): PlayerPrefs, a typed key store (int, float, string) kept in
// Application.persistentDataPath + "/playerprefs.json", written at the end of a frame when changed and by Save.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();
        static bool s_Loaded, s_Dirty;
        static readonly JsonSerializerOptions s_Json = new JsonSerializerOptions
        {
            WriteIndented = true,
            NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowNamedFloatingPointLiterals,
        };

        static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.json");

        static Dictionary<string, object> Values
        {
            get
            {
                if (!s_Loaded) Load();
                return s_Values;
            }
        }

        static void Set(string key, object value)
        {
            Values[key] = value;
            s_Dirty = true;
        }

        static T Get<T>(string key, T defaultValue) => Values.TryGetValue(key, out object v) && v is T t ? t : defaultValue;

        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");

        public static int GetInt(string key) => Get(key, 0);
        public static int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public static float GetFloat(string key) => Get(key, 0f);
        public static float GetFloat(string key, float defaultValue) => Get(key, defaultValue);
        public static string GetString(string key) => Get(key, "");
        public static string GetString(string key, string defaultValue) => Get(key, defaultValue ?? ""); // a null default comes back "", as Unity marshals it

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void DeleteAll()
        {
            Values.Clear();
            s_Dirty = true;
        }

        public static void Save()
        {
            if (!s_Loaded) return;
            var ints = new Dictionary<string, int>();
            var floats = new Dictionary<string, float>();
            var strings = new Dictionary<string, string>();
            foreach (var kv in s_Values)
            {
                if (kv.Value is int i) ints[kv.Key] = i;
                else if (kv.Value is float f) floats[kv.Key] = f;
                else strings[kv.Key] = (string)kv.Value;
            }
            var file = new PrefsFile { ints = ints, floats = floats, strings = strings };
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(file, s_Json));
            s_Dirty = false;
        }

        internal static void SaveIfDirty()
        {
            if (s_Dirty) Save();
        }

        // Forgets what is held and reads the file under the current persistentDataPath.
        internal static void Load()
        {
            s_Values.Clear();
            s_Loaded = true;
            s_Dirty = false;
            if (!File.Exists(FilePath)) return;
            var file = JsonSerializer.Deserialize<PrefsFile>(File.ReadAllText(FilePath), s_Json);
            if (file.ints != null) foreach (var kv in file.ints) s_Values[kv.Key] = kv.Value;
            if (file.floats != null) foreach (var kv in file.floats) s_Values[kv.Key] = kv.Value;
            if (file.strings != null) foreach (var kv in file.strings) s_Values[kv.Key] = kv.Value;
        }

        sealed class PrefsFile
        {
            public Dictionary<string, int> ints { get; set; }
            public Dictionary<string, float> floats { get; set; }
            public Dictionary<string, string> strings { get; set; }
        }
    }
}
