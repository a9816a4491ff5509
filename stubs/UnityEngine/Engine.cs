// A stand-in for the Unity engine, not the engine: the frame, time, input, saved settings and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static string[] scenes;     // the build settings
        public static Action<int> build;   // makes scene N's objects: the host's part
        internal static SceneManagement.Scene active;
        internal static int pending = -1;
        static List<(IEnumerator routine, double at)> routines = new List<(IEnumerator, double)>();

        // The old scene's objects and their coroutines go, the new scene's are built and get Start.
        public static void Load(int index)
        {
            objects.Clear();
            routines.Clear();
            pending = -1;
            active = new SceneManagement.Scene { buildIndex = index, name = scenes[index] };
            build(index);
            foreach (var o in objects.ToArray()) o.SendMessage("Start");
        }

        public static void Frame()
        {
            foreach (var o in objects.ToArray()) o.SendMessage("FixedUpdate");
            foreach (var o in objects.ToArray()) o.GetComponent<Rigidbody>()?.Step();
            foreach (var o in objects.ToArray()) o.SendMessage("Update");
            foreach (var r in routines.ToArray())
                if (Time.frameCount * 0.02 >= r.at - 1e-6 && routines.Remove(r)) StartCoroutine(r.routine);
            Time.frameCount++;
            Input.previous = Input.held;
            Input.held = new HashSet<KeyCode>();
            if (pending >= 0) Load(pending);
        }

        // Runs the routine to its next yield; it resumes when that many seconds have passed.
        internal static void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, Time.frameCount * 0.02 + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        public static void Collide(GameObject a, GameObject b)
        {
            a.SendMessage("OnCollisionEnter", new Collision { gameObject = b });
            b.SendMessage("OnCollisionEnter", new Collision { gameObject = a });
        }

        public static void Trigger(GameObject a, GameObject b)
        {
            a.SendMessage("OnTriggerEnter", new Collider { gameObject = b });
            b.SendMessage("OnTriggerEnter", new Collider { gameObject = a });
        }
    }

    public static class Time
    {
        public static int frameCount;
        /// <summary>
        /// Always 0.02 here, so a frame and a physics step are the same length. In Unity, deltaTime
        /// is the last frame's length and equals fixedDeltaTime only inside FixedUpdate.
        /// </summary>
        public static float deltaTime => 0.02f;
        public static float time => (float)(frameCount * 0.02);
    }

    public enum KeyCode { A, D, S, W, Space, Escape, LeftArrow, RightArrow, UpArrow, DownArrow, Mouse1 }

    public static class Input
    {
        public static HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> previous = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKey(string name) => GetKey(Enum.Parse<KeyCode>(name, true));
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !previous.Contains(key);
        public static bool GetMouseButtonDown(int button) => button == 1 && GetKeyDown(KeyCode.Mouse1);
    }

    // Kept in a plain file in the working folder, so progress survives a restart.
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";

        static Dictionary<string, int> Read() => File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => Read().TryGetValue(key, out var v) ? v : defaultValue;

        public static void SetInt(string key, int value)
        {
            var all = Read();
            all[key] = value;
            File.WriteAllLines(file, all.Select(p => p.Key + "=" + p.Value));
        }

        public static void DeleteAll() => File.Delete(file);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    // As in Unity, a load takes effect at the end of the frame that asked for it.
    public static class SceneManager
    {
        public static void LoadScene(int index) => Engine.pending = index;
        public static void LoadScene(string name) => Engine.pending = Array.IndexOf(Engine.scenes, name);
        public static Scene GetActiveScene() => Engine.active;
    }
}
