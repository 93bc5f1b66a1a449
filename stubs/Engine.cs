/*
 * Stand-in for the Unity player's loop. Scenes are registered by build index, as Build Settings
 * does. A load takes effect at the end of the frame that asks for it: the old scene's objects and
 * coroutines go, the new scene is built, then Awake runs on the behaviours of active objects, and
 * Start before each behaviour's first Update. A frame advances a simulated clock, calls Update on
 * the behaviours of active objects and resumes the coroutines whose wait has passed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const double Step = 0.1;
        public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        static double time;
        internal static int? pending;
        static readonly List<(IEnumerator routine, double due)> routines = new List<(IEnumerator, double)>();

        public static void Start(int index)
        {
            Application.LoadLevel(index);
            Load();
        }

        public static void Frame()
        {
            time += Step;
            StartNew();
            foreach (var behaviour in Behaviours())
                if (behaviour.gameObject.activeSelf)
                    Call(behaviour, "Update");
            foreach (var waiting in routines.ToList())
                if (time + 1e-6 >= waiting.due)
                {
                    routines.Remove(waiting);
                    Resume(waiting.routine);
                }
            if (pending != null)
                Load();
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        static void Load()
        {
            var index = pending.Value;
            pending = null;
            Objects.Clear();
            routines.Clear();
            Scenes[index]();
            Application.loadedLevel = index;
            foreach (var behaviour in Behaviours())
                Call(behaviour, "Awake");
            StartNew();
        }

        static void StartNew()
        {
            foreach (var behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
        }

        static List<MonoBehaviour> Behaviours() =>
            Objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();

        static void Call(MonoBehaviour behaviour, string method) =>
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
    }
}
