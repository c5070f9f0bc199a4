// A plain stand-in for the Unity engine and TextMeshPro: only the members called here.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        bool destroyed;
        /// <summary>
        /// Marks the object dead at once, whereas Unity delays Destroy until after the current
        /// frame's updates.
        /// </summary>
        public static void Destroy(Object obj) => obj.destroyed = true;
        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class GameObject : Object
    {
        public Transform transform;
        public bool activeSelf = true;
        List<Component> components = new();

        public GameObject() { transform = AddComponent<Transform>(); }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => (T)(object)components.Find(c => c is T);

        public void SetActive(bool value)
        {
            // Only enabling sends anything here, whereas Unity also sends OnDisable when an active
            // object is deactivated.
            bool enabling = value && !activeSelf;
            activeSelf = value;
            if (enabling) { SendMessage("OnEnable"); }
        }

        public void SendMessage(string method)
        {
            // A method no component has is skipped silently here, whereas Unity's SendMessage
            // reports an error by default.
            foreach (Component c in components.ToArray())
            { c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null); }
        }
    }

    public class Transform : Component { public Vector3 localPosition; public Transform parent; }

    public struct Vector3
    {
        public float y;
        public static Vector3 up => new Vector3 { y = 1 };
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3 { y = a.y + b.y };
        public static Vector3 operator *(Vector3 a, float d) => new Vector3 { y = a.y * d };
    }

    public struct Color
    {
        public float a;
        public Color(float r, float g, float b, float a) { this.a = a; }
    }

    public class Camera : Component { public float farClipPlane; }
    public class Sprite : Object { }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class Application
    {
        public static string streamingAssetsPath = AppContext.BaseDirectory + "StreamingAssets";
        public static void Quit() => Environment.Exit(0);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text = ""; }
    public class Image : Component { public Sprite sprite; }
}

namespace UnityEngine.Video
{
    public class VideoClip : Object { }
    public class VideoPlayer : Component { public Camera targetCamera; public VideoClip clip; public bool isPlaying; public void Play() => isPlaying = true; }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component { public string text; public UnityEngine.Color color; }
}
