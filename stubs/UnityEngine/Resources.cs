// Stand-in for UnityEngine (Unity engine): Resources. Text assets are read from the "Resources" folder beside the
// build output (the game's src/Resources); every other asset is a blank placeholder of the asked type, named after
// the last part of its path, the same object each time it is asked for (a GameObject is a prefab asset, not in the scene).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly string[] s_TextExtensions = { ".csv", ".xml", ".txt", ".json", ".bytes" };
        static Dictionary<string, string> s_Files;   // lower-case path without extension -> file
        static readonly Dictionary<string, TextAsset> s_Texts = new Dictionary<string, TextAsset>();
        static readonly Dictionary<(string, Type), Object> s_Placeholders = new Dictionary<(string, Type), Object>();

        public static Object Load(string path) => LoadText(path) ?? Load(path, typeof(GameObject));

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null; // as Unity: a null path loads nothing
            if (systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
            {
                TextAsset text = LoadText(path);
                if (text != null) return text;
                if (systemTypeInstance != typeof(TextAsset)) systemTypeInstance = typeof(GameObject);
            }
            if (s_Placeholders.TryGetValue((path, systemTypeInstance), out Object o) && o) return o;
            o = MakePlaceholder(path.Substring(path.LastIndexOf('/') + 1), systemTypeInstance);
            s_Placeholders[(path, systemTypeInstance)] = o;
            return o;
        }

        static Object MakePlaceholder(string name, Type type)
        {
            if (type == typeof(GameObject)) return new GameObject(name, true) { m_SceneBlank = true };
            if (typeof(Component).IsAssignableFrom(type))
            {
                var prefab = new GameObject(name, true);
                return prefab.GetComponent(type) ?? prefab.AddComponent(type);
            }
            var asset = (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            return asset;
        }

        static TextAsset LoadText(string path)
        {
            string key = path.Replace('\\', '/').ToLowerInvariant();
            if (s_Texts.TryGetValue(key, out TextAsset cached)) return cached;
            if (!Files.TryGetValue(key, out string file)) return null;
            var asset = new TextAsset(File.ReadAllText(file)) { name = Path.GetFileNameWithoutExtension(file) };
            s_Texts[key] = asset;
            return asset;
        }

        static Dictionary<string, string> Files
        {
            get
            {
                if (s_Files != null) return s_Files;
                s_Files = new Dictionary<string, string>();
                string root = Path.Combine(AppContext.BaseDirectory, "Resources");
                if (!Directory.Exists(root)) return s_Files;
                foreach (string file in Directory.EnumerateFiles(root, "*", SearchOption.AllDirectories))
                {
                    string ext = Path.GetExtension(file).ToLowerInvariant();
                    if (Array.IndexOf(s_TextExtensions, ext) < 0) continue;
                    string rel = Path.GetRelativePath(root, file).Replace('\\', '/');
                    s_Files.TryAdd(rel.Substring(0, rel.Length - ext.Length).ToLowerInvariant(), file);
                }
                return s_Files;
            }
        }

        internal static void Clear()
        {
            s_Texts.Clear();
            s_Placeholders.Clear();
        }
    }
}
