// Stand-in for the 3D engine (UnityEngine): engine services (time, screen, log, input, settings,
// PlayerPrefs kept in a file, Resources and AssetBundle loads that hand out blank placeholders by name).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        /// <summary>Unscaled seconds of the frames run so far.</summary>
        public static float realtimeSinceStartup { get; internal set; }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1024;
        public static int height { get; set; } = 768;
        /// <summary>
        /// Fixed at 96 in this stub; Unity reports the display's DPI, or 0 when it is unknown.
        /// </summary>
        public static float dpi { get { return 96f; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogException(Exception e) { Console.Error.WriteLine(e); }
    }

    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static Vector3 mousePosition { get; set; }
    }

    public class Event
    {
        public static Event current { get; internal set; } = new Event();
        public EventType type { get; internal set; } = EventType.Repaint;
        public bool isKey { get; internal set; }
        public KeyCode keyCode { get; internal set; }
    }

    public static class Physics
    {
        public static bool autoSimulation { get; set; } = true;
        /// <summary>No colliders exist in the stand-in, so a line never hits.</summary>
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }

    public static class QualitySettings
    {
        public static float shadowDistance { get; set; } = 150f;
        public static int level { get; private set; }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
    }

    public static class RenderSettings
    {
        public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
    }

    /// <summary>Player preferences, kept as key/value lines in PlayerPrefs.txt in the working folder.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        public static string FilePath = "PlayerPrefs.txt";

        static Dictionary<string, string> Values()
        {
            if (values == null)
            {
                values = new Dictionary<string, string>();
                if (File.Exists(FilePath))
                {
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        int i = line.IndexOf('=');
                        if (i > 0) { values[Uri.UnescapeDataString(line.Substring(0, i))] = Uri.UnescapeDataString(line.Substring(i + 1)); }
                    }
                }
            }
            return values;
        }
        public static string GetString(string key, string defaultValue)
        {
            string v;
            return Values().TryGetValue(key, out v) ? v : defaultValue;
        }
        public static void SetString(string key, string value) { Values()[key] = value ?? ""; }
        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in Values()) { lines.Add(Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value)); }
            File.WriteAllLines(FilePath, lines);
        }
        /// <summary>Forgets the cached values (the next read goes to the file again).</summary>
        public static void Reload() { values = null; }
    }

    /// <summary>Blank placeholder assets, made by name (no asset data exists).</summary>
    internal static class Placeholder
    {
        internal static Object Make(Type type, string name)
        {
            if (type == typeof(GameObject) || type == typeof(Object))
            {
                GameObject g = new GameObject(name);
                Player.allObjects.Remove(g);
                g.AddComponent<MeshFilter>().sharedMesh = new Mesh();
                g.AddComponent<MeshRenderer>().sharedMaterial = new Material(name);
                return g;
            }
            if (type == typeof(Material)) { return new Material(name); }
            if (type == typeof(Texture2D) || type == typeof(Texture)) { return new Texture2D(8, 8) { name = name }; }
            if (typeof(Object).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type))
            {
                Object o = (Object)Activator.CreateInstance(type);
                o.name = name;
                return o;
            }
            return null;
        }
    }

    public static class Resources
    {
        static Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        public static T Load<T>(string path) where T : Object
        {
            Object o;
            string key = typeof(T).Name + ":" + path;
            if (!loaded.TryGetValue(key, out o))
            {
                // A path with no asset gives a blank placeholder here, never null as in Unity.
                o = Placeholder.Make(typeof(T), Path.GetFileName(path));
                loaded[key] = o;
            }
            return o as T;
        }
    }

    public class AssetBundle : Object
    {
        static HashSet<string> open = new HashSet<string>();
        Dictionary<string, Object> assets = new Dictionary<string, Object>();
        string path;

        /// <summary>The bundle format cannot be read without the engine: every bundle path opens
        /// a bundle that hands out blank placeholders by name; a path already open gives null.</summary>
        public static AssetBundle LoadFromFile(string path)
        {
            if (open.Contains(path)) { return null; }
            open.Add(path);
            return new AssetBundle { path = path, name = Path.GetFileName(path) };
        }

        public Object LoadAsset(string name) { return LoadAsset<Object>(name); }
        public T LoadAsset<T>(string name) where T : Object
        {
            if (destroyed) { return null; }
            string key = typeof(T).Name + ":" + name;
            Object o;
            if (!assets.TryGetValue(key, out o))
            {
                // Any name gives a placeholder here; Unity returns null for a name the bundle
                // lacks.
                o = Placeholder.Make(typeof(T), name);
                assets[key] = o;
            }
            return o as T;
        }

        public string[] GetAllAssetNames()
        {
            // Only names loaded so far are listed; Unity lists every asset in the bundle.
            List<string> names = new List<string>();
            foreach (Object o in assets.Values) { names.Add(o.name.ToLowerInvariant()); }
            return names.ToArray();
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            open.Remove(path);
            if (unloadAllLoadedObjects)
            {
                foreach (Object o in assets.Values) { o.DestroyNow(); }
            }
            destroyed = true;
        }
    }
}
