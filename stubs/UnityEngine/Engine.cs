// Stand-in for the Unity engine's player loop, not the engine itself: the host's build list, scene
// loads, frames at a fixed 1/60 s with Awake, Start and Update, Invoke timers, coroutines, taps, and
// the lines a player would see, written to standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Each frame advances time by exactly this much, scaled by Time.timeScale, whereas Unity's
        /// frames last as long as they really take; so Wait(0.5f) steps round(0.5 / (1/60)) = 30
        /// frames.
        /// </summary>
        internal const float frame = 1f / 60;
        static readonly List<(string name, Action build)> scenes = new();
        static readonly List<(MonoBehaviour script, string method, double due)> timers = new();
        static readonly List<(MonoBehaviour script, IEnumerator routine, double due, int frame)> routines = new();
        internal static List<GameObject> roots = new();
        internal static int sceneIndex = -1;
        internal static bool building;
        static int? pending;
        static bool busy;
        static double now;
        static int frames;
        public static bool quit;

        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        internal static string SceneName => scenes[sceneIndex].name;

        internal static int IndexOf(string name) => scenes.FindIndex(s => s.name == name);

        /// <summary>A load asked for during a frame or a tap happens when it ends; otherwise at once.</summary>
        internal static void Load(int index)
        {
            if (index < 0 || index >= scenes.Count)
            {
                Debug.LogError("scene " + index + " is not in the build list");
                return;
            }
            pending = index;
            if (!busy) Step(null);
        }

        public static void Wait(float seconds)
        {
            for (int i = (int)Math.Round(seconds / frame); i > 0; i--) Step(Frame);
        }

        public static void Tap(GameObject target, string method, object argument) => Step(() => target.SendMessage(method, argument));

        static void Step(Action action)
        {
            busy = true;
            action?.Invoke();
            while (pending is int index)
            {
                pending = null;
                // The old scene's objects are simply dropped with this list; Unity would send them
                // OnDisable and OnDestroy on a scene change.
                roots = new List<GameObject>();
                timers.Clear();
                routines.Clear();
                sceneIndex = index;
                building = true;
                scenes[index].build();
                building = false;
                Say("loaded " + SceneName);
                foreach (var root in roots.ToList()) AwakeActive(root);
            }
            busy = false;
        }

        static void Frame()
        {
            var scripts = roots.ToList().SelectMany(Scripts).ToList();
            foreach (var script in scripts.Where(s => s.isActiveAndEnabled && !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (var script in scripts.Where(s => s.isActiveAndEnabled && s.started)) Call(script, "Update");
            now += Time.deltaTime;
            frames++;
            foreach (var timer in timers.Where(t => t.due <= now + 1e-6).OrderBy(t => t.due).ToList())
            {
                timers.Remove(timer);
                Call(timer.script, timer.method);
            }
            foreach (var waiting in routines.Where(r => r.due <= now + 1e-6 && r.frame < frames).ToList())
            {
                routines.Remove(waiting);
                Run(waiting.script, waiting.routine);
            }
        }

        internal static void Invoke(MonoBehaviour script, string method, float delay) => timers.Add((script, method, now + delay));

        internal static void CancelInvoke(MonoBehaviour script, string method) => timers.RemoveAll(t => t.script == script && t.method == method);

        internal static void Run(MonoBehaviour script, IEnumerator routine)
        {
            try
            {
                if (!routine.MoveNext()) return;
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                return;
            }
            // Only a WaitForSeconds delays the resume; any other yielded value, such as
            // WaitForEndOfFrame or a nested routine, resumes next frame, where Unity would wait
            // for the end of the frame or for the nested routine to finish.
            routines.Add((script, routine, now + ((routine.Current as WaitForSeconds)?.seconds ?? 0), frames));
        }

        /// <summary>Awake, once, for each script under root whose object is active in the hierarchy.</summary>
        internal static void AwakeActive(GameObject root)
        {
            foreach (var script in Scripts(root).Where(s => s.gameObject.activeInHierarchy && !s.awoken))
            {
                script.awoken = true;
                Call(script, "Awake");
            }
        }

        /// <summary>Calls a message by name, public or private, also in a base class; false if none has it.</summary>
        internal static bool Call(MonoBehaviour script, string method, object argument = null)
        {
            for (var type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                var found = type.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (found == null) continue;
                try
                {
                    found.Invoke(script, found.GetParameters().Length == 0 ? null : new[] { argument });
                }
                catch (Exception e)
                {
                    Debug.LogError((e as TargetInvocationException)?.InnerException ?? e);
                }
                return true;
            }
            return false;
        }

        public static IEnumerable<GameObject> Tree(GameObject root) =>
            root.transform.children.ToList().SelectMany(child => Tree(child.gameObject)).Prepend(root);

        internal static IEnumerable<MonoBehaviour> Scripts(GameObject root) =>
            Tree(root).SelectMany(o => o.components.OfType<MonoBehaviour>());

        /// <summary>Whether the object belongs to the loaded scene, once that is built.</summary>
        internal static bool InScene(GameObject o)
        {
            while (o.transform.parent != null) o = o.transform.parent.gameObject;
            return !building && roots.Contains(o);
        }

        internal static void Say(string line) => Console.WriteLine(line);
    }
}
