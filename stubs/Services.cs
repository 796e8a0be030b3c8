// Stand-in for Unity's engine services (time, input, prefs, files, logging, audio, camera, bodies and
// colliders, the phone), not Unity itself: what the game's scripts call, printing one line where a
// device would act.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Scales game time; 0 freezes waits, FixedUpdate and movement. It survives a scene load.</summary>
        public static float timeScale = 1f;

        /// <summary>Scaled game time of this frame.</summary>
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
    }

    public enum TouchPhase
    {
        Began,
        Ended,
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>Input of this frame, as the host set it.</summary>
    public static class Input
    {
        internal static KeyCode key;
        internal static bool down, up;

        public static Vector3 mousePosition { get; internal set; }

        public static Touch[] touches { get { return new Touch[0]; } }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetKeyDown(KeyCode k)
        {
            return k != KeyCode.None && k == key;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && down;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && up;
        }
    }

    public static class Application
    {
        /// <summary>The folder of prefs and save files: $PERSISTENT_DATA_PATH, else a folder in the user's home.</summary>
        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".lanes-standin");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
    }

    /// <summary>Int, float and string prefs, kept in prefs.json in persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> ints = new Dictionary<string, int>();
            public Dictionary<string, float> floats = new Dictionary<string, float>();
            public Dictionary<string, string> strings = new Dictionary<string, string>();
        }

        static Store store;
        static string loadedFrom;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "prefs.json"); } }

        static Store Data
        {
            get
            {
                if (loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    store = File.Exists(loadedFrom) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(loadedFrom), JsonUtility.options) : new Store();
                }
                return store;
            }
        }

        static void Set<T>(Dictionary<string, T> table, string key, T value)
        {
            Data.ints.Remove(key);
            Data.floats.Remove(key);
            Data.strings.Remove(key);
            table[key] = value;
            File.WriteAllText(loadedFrom, JsonSerializer.Serialize(store, JsonUtility.options));
        }

        public static bool HasKey(string key)
        {
            return Data.ints.ContainsKey(key) || Data.floats.ContainsKey(key) || Data.strings.ContainsKey(key);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Data.ints.TryGetValue(key, out var v) ? v : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return Data.floats.TryGetValue(key, out var v) ? v : defaultValue;
        }

        public static string GetString(string key)
        {
            return Data.strings.TryGetValue(key, out var v) ? v : string.Empty;
        }

        public static void SetInt(string key, int value) { Set(Data.ints, key, value); }
        public static void SetFloat(string key, float value) { Set(Data.floats, key, value); }
        public static void SetString(string key, string value) { Set(Data.strings, key, value); }
    }

    /// <summary>Public fields to and from JSON.</summary>
    public static class JsonUtility
    {
        internal static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), options);
        }

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            Console.WriteLine("Handheld: vibrate");
        }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;

        public bool isPlaying { get; private set; }

        /// <summary>Starts the clip, which then plays on (a loop; the stand-in has no clip length).</summary>
        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("AudioSource " + gameObject.name + ": playing at volume " + volume.ToString("F2"));
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>A 1080 x 1920 pixel screen, 100 pixels a world unit, its centre at the origin; z is kept.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3(position.x / 100f - 5.4f, position.y / 100f - 9.6f, position.z);
        }
    }

    /// <summary>A body that the physics step moves by its velocity.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;

        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        /// <summary>Changes the velocity by force / mass over one physics step.</summary>
        public void AddForce(Vector3 force)
        {
            velocity = velocity + force * (Host.FrameTime / mass);
        }

        public void MovePosition(Vector3 position)
        {
            this.position = position;
        }
    }

    /// <summary>An axis-aligned box trigger of the given size, centred on its object.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1f, 1f, 1f);
    }
}
