/*
 * Stand-in for the Unity engine's objects and components: only the members the game's scripts
 * call, doing what Unity does with them. There is no renderer, audio or physics behind them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object o) => o != null;
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Any string is accepted as a tag here, unlike Unity, which throws for a tag that is not
        /// defined.
        /// </summary>
        public string tag = "Untagged";
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.activeSelf && o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public AudioSource audio => GetComponent<AudioSource>();

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Returns nothing in this stub, unlike Unity, which returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);

        public static void print(object message) => Console.WriteLine(message);
    }

    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 position;
        public int childCount => children.Count;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform GetChild(int index) => children[index];
    }

    public struct Vector2
    {
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class Animator : Component
    {
        /// <summary>
        /// Not a Unity member: the stub records the last trigger name so the example and tests can
        /// read it.
        /// </summary>
        public string lastTrigger { get; private set; }

        public void SetTrigger(string name) => lastTrigger = name;
    }

    public enum RenderMode
    {
        ScreenSpaceOverlay,
        WorldSpace
    }

    public class Canvas : Component
    {
        public RenderMode renderMode;
        public Camera worldCamera;
    }

    public class Camera : Component
    {
    }

    public class CanvasGroup : Component
    {
        public bool blocksRaycasts = true;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Input
    {
        /// <summary>
        /// A settable field here, unlike Unity, where mousePosition is a read-only property.
        /// </summary>
        public static Vector3 mousePosition;
    }

    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";

        static Dictionary<string, int> Read() => File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => Read().TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(FileName, prefs.Select(p => p.Key + "=" + p.Value));
        }

        public static void DeleteAll() => File.Delete(FileName);
    }

    public static class Application
    {
        // No renderer: a screenshot is a blank 1x1 PNG placeholder.
        const string BlankPng = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGNgAAAAAgABSK+kcQAAAABJRU5ErkJggg==";

        public static int loadedLevel { get; internal set; }

        public static void LoadLevel(int index) => Engine.pending = index;

        public static void CaptureScreenshot(string filename) => File.WriteAllBytes(filename, Convert.FromBase64String(BlankPng));
    }
}
