// Stand-in for the Unity engine: its static services (screen, input, time, console, saved
// settings, resources, scenes, web requests) on this machine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Screen
    {
        /// <summary>
        /// Fixed at 1080 by 1920 pixels; Unity reports the real screen or window size.
        /// </summary>
        public static int width { get { return 1080; } }
        public static int height { get { return 1920; } }
    }

    public static class Application
    {
        /// <summary>
        /// Always Android and never the editor, whatever the machine, whereas Unity reports where
        /// the player runs.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static bool isEditor { get { return false; } }
    }

    public static class Time
    {
        /// <summary>Wall-clock seconds at the start of the current frame.</summary>
        public static float time { get { return Player.frameTime; } }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get { return Player.mousePosition; } }

        public static bool GetMouseButton(int button)
        {
            // Only button 0 can read as held; other indices are always false here, unlike in
            // Unity.
            return button == 0 && Player.mouseHeld;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            // Only Escape is ever reported; any other key reads false.
            return key == KeyCode.Escape && Player.escapeDown;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Player.Write(message == null ? "Null" : message.ToString());
        }

        public static void LogWarning(object message)
        {
            // Goes through Log unchanged, so a warning is not marked as one, unlike in Unity.
            Log(message);
        }
    }

    /// <summary>Kept in one file across runs; the setting PLAYERPREFS_FILE names it.</summary>
    public static class PlayerPrefs
    {
        private static readonly object gate = new object();
        private static Dictionary<string, object> values;
        private static string loadedFrom;

        private static string FilePath
        {
            get
            {
                return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".playerprefs");
            }
        }

        private static Dictionary<string, object> Values
        {
            get
            {
                string path = FilePath;
                if (values == null || loadedFrom != path)
                {
                    values = new Dictionary<string, object>();
                    loadedFrom = path;
                    if (File.Exists(path))
                    {
                        foreach (string line in File.ReadAllLines(path))
                        {
                            string[] parts = line.Split('\t');
                            if (parts.Length == 3)
                            {
                                values[parts[1]] = parts[0] == "i" ? int.Parse(parts[2], CultureInfo.InvariantCulture) : (object)parts[2];
                            }
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Get(key, defaultValue);
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static string GetString(string key, string defaultValue)
        {
            return Get(key, defaultValue);
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }

        private static T Get<T>(string key, T defaultValue)
        {
            lock (gate)
            {
                return Values.TryGetValue(key, out object value) && value is T found ? found : defaultValue;
            }
        }

        private static void Set(string key, object value)
        {
            lock (gate)
            {
                Values[key] = value;
            }
        }

        public static void DeleteAll()
        {
            lock (gate)
            {
                Values.Clear();
            }
        }

        public static void Save()
        {
            lock (gate)
            {
                List<string> lines = new List<string>();
                foreach (KeyValuePair<string, object> pair in Values)
                {
                    lines.Add((pair.Value is int ? "i" : "s") + "\t" + pair.Key + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
                }
                File.WriteAllLines(loadedFrom, lines);
            }
        }
    }

    /// <summary>Loads src/Resources/&lt;path&gt;.png as a sprite, copied beside the program; null when absent.</summary>
    public static class Resources
    {
        private static readonly Dictionary<string, Sprite> loaded = new Dictionary<string, Sprite>();

        /// <summary>
        /// The requested type is ignored: the result is a Sprite or null, whereas Unity returns an
        /// asset of the requested type.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (!loaded.TryGetValue(path, out Sprite sprite))
            {
                bool exists = File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png"));
                sprite = exists ? new Sprite { name = path } : null;
                loaded[path] = sprite;
            }
            return sprite;
        }
    }

    /// <summary>A real HTTP GET; a coroutine that yields it waits for the answer.</summary>
    public class WWW : IDisposable
    {
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        private readonly Task<string> request;

        public WWW(string url)
        {
            request = client.GetStringAsync(url);
        }

        internal bool isDone
        {
            get { return request.IsCompleted; }
        }

        public string text
        {
            get { return request.IsCompletedSuccessfully ? request.Result : ""; }
        }

        public void Dispose()
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The named scene replaces the current one at the end of the frame.</summary>
        public static void LoadScene(string sceneName)
        {
            Player.pendingScene = sceneName;
        }
    }
}
