// Stand-in for the Unity engine: only the types and members that the scripts and the example
// call, so that they build and run outside Unity. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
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

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public class Transform
    {
        public Vector3 localPosition;

        // Objects have no parents here, so world and local positions are the same.
        public Vector3 position { get => localPosition; set => localPosition = value; }
    }

    public class GameObject
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public string name { get; }
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; } = new Transform();

        /// <summary>
        /// As in Unity: Awake runs at once, then OnEnable when the object is active.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            components.Add(component);
            Send(component, "Awake");
            if (activeSelf)
            {
                Send(component, "OnEnable");
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.Find(c => c is T) as T;
        }

        /// <summary>
        /// Showing an inactive object runs its components' OnEnable.
        /// </summary>
        public void SetActive(bool value)
        {
            bool shown = value && !activeSelf;
            activeSelf = value;
            if (shown)
            {
                components.ForEach(c => Send(c, "OnEnable"));
            }
        }

        private static void Send(Component component, string message)
        {
            component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }

    public class Component
    {
    }

    public class MonoBehaviour : Component
    {
    }

    /// <summary>
    /// Plays nothing: it keeps its volume and counts how often it was played.
    /// </summary>
    public class AudioSource : Component
    {
        public float volume = 1f;
        public int playCount { get; private set; }

        public void Play()
        {
            playCount++;
        }
    }

    public static class QualitySettings
    {
        private static int level;

        public static void SetQualityLevel(int index)
        {
            level = index;
        }

        public static int GetQualityLevel()
        {
            return level;
        }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class SerializeField : Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color;
    }
}

namespace UnityEngine.Audio
{
    /// <summary>
    /// Keeps the exposed parameters it is set; the sound itself is not mixed.
    /// </summary>
    public class AudioMixer
    {
        private readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            parameters[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value)
        {
            return parameters.TryGetValue(name, out value);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Component
    {
        public GameObject firstSelectedGameObject;
    }
}
