// Stand-in for the Unity engine (not Unity's code): the host's side, for the example and the tests.
// It holds the scene and runs the engine's frames.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        internal static float clock;

        /// <summary>One frame of the given length: each live, enabled behaviour's Start (once), then
        /// Update, then the due Invokes and the coroutines. Time counts scaled by Time.timeScale.</summary>
        public static void Step(float seconds = 0.02f)
        {
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours)
                if (Runs(behaviour) && started.Add(behaviour)) Call(behaviour, "Start");
            foreach (var behaviour in behaviours)
                if (Runs(behaviour)) Call(behaviour, "Update");
            foreach (var call in invokes.Where(c => c.due <= clock && Runs(c.owner)).ToList())
            {
                invokes.Remove(call);
                Call(call.owner, call.method);
            }
            foreach (var coroutine in coroutines.Where(c => Runs(c.owner)).ToList())
                if (!coroutine.routine.MoveNext()) coroutines.Remove(coroutine);
        }

        /// <summary>Empties the scene, the registered assets and the saved prefs, for a fresh start.</summary>
        public static void Clear()
        {
            objects.ForEach(o => o.destroyed = true);
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            started.Clear();
            Resources.assets.Clear();
            PlayerPrefs.values.Clear();
            Time.timeScale = 1;
            Application.loadedLevel = -1;
            Application.loadedLevelName = Application.openedURL = null;
        }

        static bool Runs(MonoBehaviour behaviour) => behaviour.alive && behaviour.enabled && behaviour.gameObject.activeSelf;

        static void Call(MonoBehaviour behaviour, string method) =>
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
    }
}
