// Stand-in for the Unity engine: Resources.Load reading the Resources folder beside the running program
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    // "Config/Localization" is the file Resources/Config/Localization.<any extension>; a .prefab file is a
    // prefab (see Prefab.cs), any other file a TextAsset. A missing path gives null for text and
    // components, and a blank placeholder for art (a texture, a material, a model...).
    public static class Resources
    {
        static Dictionary<string, string> files;
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type type)
        {
            bool component = typeof(Component).IsAssignableFrom(type);
            Object asset = Find(path, component ? typeof(GameObject) : type);
            if (component) return (asset as GameObject)?.GetComponent(type);
            if (asset != null && type.IsInstanceOfType(asset)) return asset;
            if (asset != null || type == typeof(TextAsset)) return null;
            // Unity returns null for any path it cannot find, but this stub warns and hands back a
            // blank object for every other type, so such callers never see null.
            Debug.LogWarning("Resources: no file for " + path + ", a blank " + type.Name + " stands in");
            return Placeholder(path, type == typeof(Object) ? typeof(GameObject) : type);
        }

        /// <summary>
        /// Unlike Unity, nothing is freed: every asset and placeholder stays in the cache, and the
        /// operation is finished before it is returned.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true, progress = 1f }; }

        internal static Object Placeholder(string path, Type type)
        {
            string key = "?" + type.Name + ":" + path;
            if (loaded.TryGetValue(key, out Object o)) return o;
            o = type == typeof(GameObject) ? new GameObject(Path.GetFileName(path), true) : (Object)Activator.CreateInstance(type, true);
            o.name = Path.GetFileName(path);
            return loaded[key] = o;
        }

        static Object Find(string path, Type type)
        {
            if (files == null)
            {
                files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                string root = Path.Combine(AppContext.BaseDirectory, "Resources");
                if (Directory.Exists(root))
                    foreach (string f in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
                    {
                        string rel = Path.GetRelativePath(root, f).Replace('\\', '/');
                        string key = rel.Substring(0, rel.Length - Path.GetExtension(rel).Length);
                        // A prefab and a text file may share a name; the type asked for picks.
                        files[key + (f.EndsWith(".prefab") ? "#prefab" : "#text")] = f;
                    }
            }
            bool wantText = type == typeof(TextAsset);
            string file;
            if (!files.TryGetValue(path + (wantText ? "#text" : "#prefab"), out file) && !files.TryGetValue(path + (wantText ? "#prefab" : "#text"), out file))
                return null;
            if (loaded.TryGetValue(file, out Object asset)) return asset;
            asset = file.EndsWith(".prefab")
                ? Prefab.Build(Path.GetFileNameWithoutExtension(file), File.ReadAllLines(file))
                : new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(file) };
            return loaded[file] = asset;
        }
    }

    public class TextAsset : Object
    {
        readonly byte[] data;
        public TextAsset() : this(new byte[0]) { }
        internal TextAsset(byte[] data) { this.data = data; }
        public string text { get { return System.Text.Encoding.UTF8.GetString(data).TrimStart('\uFEFF'); } }
        public byte[] bytes { get { return data; } }
        public override string ToString() { return text; }
    }
}
