// Stand-in for the Unity engine's object model: Object, GameObject, Component, MonoBehaviour, the
// components src/ uses and Resources. Only the members that src/ calls; Engine.cs runs them.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Destroys a GameObject at the end of the current frame.</summary>
        public static void Destroy(Object obj)
        {
            // In Unity, Destroy also accepts a component and removes only that component; here the
            // cast throws InvalidCastException for anything but a GameObject, and
            // DontDestroyOnLoad below does the same.
            Engine.current.destroyed.Add((GameObject)obj);
        }

        /// <summary>Keeps a GameObject through every later scene load.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            Engine.current.kept.Add((GameObject)target);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.current.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return GetComponent<Transform>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public void SetActive(bool value)
        {
            // Unity sends Awake to the scripts on an inactive object when that object is first
            // activated; this stub only flips the flag, so scripts added while the object was
            // inactive never get Awake.
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T)
                {
                    return (T)component;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (activeSelf)
            {
                Engine.Send(component, "Awake");
            }
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
        public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
        public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
    }

    public class Transform : Component
    {
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.current.StartCoroutine(this, routine);
        }
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
    }

    public class Font : Object
    {
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class AudioSource : Component
    {
        public float volume = 1;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }
    }

    public class Rigidbody : Component
    {
        private Vector3 sum;
        private int frame;

        /// <summary>The force added during the last frame.</summary>
        public Vector3 force { get { return frame == Engine.current.frame ? sum : new Vector3(0, 0, 0); } }

        public void AddForce(float x, float y, float z)
        {
            if (frame != Engine.current.frame)
            {
                sum = new Vector3(0, 0, 0);
                frame = Engine.current.frame;
            }
            sum = new Vector3(sum.x + x, sum.y + y, sum.z + z);
        }
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Animator : Component
    {
        private readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value)
        {
            integers[name] = value;
        }

        public int GetInteger(string name)
        {
            int value;
            return integers.TryGetValue(name, out value) ? value : 0;
        }
    }

    /// <summary>There is no art here: every load returns a blank placeholder with the asked name.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            // Unity returns null for a path that has no asset; this stub never does.
            return new T { name = path };
        }
    }
}
