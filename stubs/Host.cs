// Stand-in for the Unity engine's player loop, for the host (the example or a test) that does the
// engine's part: it gives the build's scenes, builds a scene's objects when one loads, presses keys
// and buttons, and runs frames. It is not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        public record Drawing(string Kind, Rect Position, string Text, Texture Image, Color Color, int Depth);

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
        }

        /// <summary>The build's scenes; a scene's build index is its place here.</summary>
        public static string[] Scenes = new string[0];
        /// <summary>Builds the objects of the named scene when it loads.</summary>
        public static Action<string> BuildScene = name => { };
        public static readonly List<KeyCode> KeysDown = new List<KeyCode>();
        /// <summary>The text of the GUI button clicked in the next frame.</summary>
        public static string Clicked;
        /// <summary>What OnGUI drew in the last frame.</summary>
        public static readonly List<Drawing> Drawn = new List<Drawing>();
        public static readonly List<string> Logged = new List<string>();
        public static readonly List<string> Opened = new List<string>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static int scene = -1, loading = -1;
        static float fixedTime;

        /// <summary>A fresh start: no objects, no prefs, no scene, time from zero.</summary>
        public static void Reset()
        {
            foreach (var g in objects.ToList()) Object.Destroy(g);
            routines.Clear();
            PlayerPrefs.DeleteAll();
            KeysDown.Clear();
            Drawn.Clear();
            Logged.Clear();
            Opened.Clear();
            Clicked = null;
            Scenes = new string[0];
            BuildScene = name => { };
            scene = loading = -1;
            Time.time = fixedTime = 0;
            Time.timeScale = 1;
            QualitySettings.level = 0;
            GoogleMobileAds.Api.RewardBasedVideoAd.Instance.loadedAdUnitId = null;
        }

        /// <summary>
        /// One frame: Start once before a script's first frame, then FixedUpdate and the physics
        /// steps, Update, coroutines, OnGUI, and at the end a scene load that was asked for.
        /// </summary>
        public static void Frame(float seconds = 0.02f)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var b in Scripts().Where(b => !b.started))
            {
                b.started = true;
                b.Send("Start");
            }
            for (fixedTime += Time.deltaTime; fixedTime >= Time.fixedDeltaTime; fixedTime -= Time.fixedDeltaTime)
            {
                Send("FixedUpdate");
                foreach (var body in Live<Rigidbody>()) body.Step(Time.fixedDeltaTime);
            }
            Send("Update");
            foreach (var r in routines.ToList())
            {
                if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (Time.time >= r.resumeAt) Advance(r);
            }
            Drawn.Clear();
            GUI.color = Color.white;
            GUI.depth = 0;
            Send("OnGUI");
            KeysDown.Clear();
            Clicked = null;
            if (loading >= 0) Load();
        }

        /// <summary>Runs frames for the given seconds of unscaled time.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < MathF.Round(seconds / 0.02f); i++) Frame();
        }

        /// <summary>Destroys what was not kept, makes the scene active, builds it and tells the scripts.</summary>
        static void Load()
        {
            scene = loading;
            loading = -1;
            foreach (var g in objects.ToList())
                if (g && !g.transform.parent && !g.kept) Object.Destroy(g);
            BuildScene(Scenes[scene]);
            Send("OnLevelWasLoaded", scene);
        }

        internal static void Advance(Routine r)
        {
            if (!r.body.MoveNext()) routines.Remove(r);
            else
            {
                r.resumeAt = Time.time + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0);
                if (!routines.Contains(r)) routines.Add(r);
            }
        }

        static void Send(string message, object value = null)
        {
            foreach (var b in Scripts())
                if (b && b.enabled && b.gameObject.activeInHierarchy) b.Send(message, value);
        }

        static List<MonoBehaviour> Scripts() => Live<MonoBehaviour>().Where(b => b.enabled).ToList();

        internal static IEnumerable<T> Live<T>() =>
            objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToList();
    }
}
