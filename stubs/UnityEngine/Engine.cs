// Not a Unity API: the small player core of the Unity stand-in. It holds the scene's objects and
// runs a frame as Unity does (Start, contacts, Update, coroutines, OnGUI, then destroys and scene
// loads); the player in example/ and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>One thing a repaint drew: its kind (Button, DrawTexture, Label), rect and texture name or text.</summary>
    public class Drawn
    {
        public string kind;
        public Rect rect;
        public string label;
    }

    public class Engine
    {
        public static Engine current;
        public const float frameLength = 0.02f;

        public readonly string[] buildList;
        public readonly List<GameObject> objects = new List<GameObject>();
        public List<Drawn> drawn = new List<Drawn>();
        public int frame;
        public double time;
        public float timeScale = 1;
        public float deltaTime;
        public int loadedLevel;
        public string loadedLevelName;
        public bool quit;
        public int loads;
        public Vector3 acceleration;

        internal KeyCode key;
        internal string pendingLoad;
        internal readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        internal readonly List<GameObject> destroyed = new List<GameObject>();
        internal readonly Dictionary<string, int> prefs = new Dictionary<string, int>();

        private readonly Action<string> build;
        private readonly string prefsPath;
        private bool prefsChanged;
        private double scaledTime;
        private bool clicking;
        private bool repainting;
        private float clickX;
        private float clickY;
        private List<Routine> routines = new List<Routine>();
        private static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();

        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public int frame;
        }

        /// <summary>build makes the objects of the named scene; PlayerPrefs are read from prefsPath.</summary>
        public Engine(string[] buildList, Action<string> build, string prefsPath)
        {
            current = this;
            this.buildList = buildList;
            this.build = build;
            this.prefsPath = prefsPath;
            if (File.Exists(prefsPath))
            {
                foreach (string line in File.ReadAllLines(prefsPath))
                {
                    int split = line.LastIndexOf('=');
                    prefs[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
                }
            }
        }

        /// <summary>Replaces every object not kept by DontDestroyOnLoad with the named scene's objects.</summary>
        public void LoadNow(string name)
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                if (loadedLevelName != null && !kept.Contains(gameObject))
                {
                    Remove(gameObject);
                }
            }
            loads++;
            loadedLevel = Array.IndexOf(buildList, name);
            loadedLevelName = name;
            build(name);
        }

        public void Frame()
        {
            Frame(null);
        }

        /// <summary>One frame; contacts, if given, are the physics step's messages.</summary>
        public void Frame(Action contacts)
        {
            frame++;
            deltaTime = frameLength * timeScale;
            time += frameLength;
            scaledTime += deltaTime;
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            if (contacts != null)
            {
                contacts();
            }
            // Unity always calls Start before a script's first Update, but here a script added
            // after the Start pass above, for example during contacts, gets Update in this same
            // frame before it gets Start.
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                Send(behaviour, "Update");
            }
            StepCoroutines();
            // Unity calls OnGUI several times each frame, once for layout and once per GUI event;
            // here a click adds one pass before the repaint, and a frame with no click gets only
            // the repaint.
            if (clicking)
            {
                foreach (MonoBehaviour behaviour in Behaviours())
                {
                    Send(behaviour, "OnGUI");
                }
                clicking = false;
            }
            drawn = new List<Drawn>();
            repainting = true;
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                Send(behaviour, "OnGUI");
            }
            repainting = false;
            foreach (GameObject gameObject in destroyed)
            {
                Remove(gameObject);
            }
            destroyed.Clear();
            key = KeyCode.None;
            if (pendingLoad != null)
            {
                string name = pendingLoad;
                pendingLoad = null;
                LoadNow(name);
            }
        }

        /// <summary>A frame with a touch or click at (x, y), in screen pixels from the top left.</summary>
        public void Click(float x, float y)
        {
            clicking = true;
            clickX = x;
            clickY = y;
            Frame();
        }

        /// <summary>A frame in which the key goes down and up, as a phone's back button arrives.</summary>
        public void Press(KeyCode pressed)
        {
            key = pressed;
            Frame();
        }

        /// <summary>A frame in which the two objects touch: each gets the other's contact messages.</summary>
        public void Touch(GameObject a, GameObject b)
        {
            Frame(() =>
            {
                Contact(a, b);
                Contact(b, a);
            });
        }

        /// <summary>
        /// In Unity a contact is either a trigger or a collision and needs colliders on both
        /// objects; this stub sends all three messages and adds a Collider to the other object if
        /// it has none.
        /// </summary>
        private void Contact(GameObject self, GameObject other)
        {
            if (!self.activeSelf || self.destroyed)
            {
                return;
            }
            Collider collider = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
            foreach (MonoBehaviour behaviour in self.components.OfType<MonoBehaviour>().ToArray())
            {
                Send(behaviour, "OnTriggerEnter", collider);
                Send(behaviour, "OnTriggerStay", collider);
                Send(behaviour, "OnCollisionEnter", new Collision { gameObject = other });
            }
        }

        private IEnumerable<MonoBehaviour> Behaviours()
        {
            return objects.ToArray()
                .Where(gameObject => gameObject.activeSelf && !gameObject.destroyed)
                .SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>().ToArray());
        }

        private void Remove(GameObject gameObject)
        {
            gameObject.destroyed = true;
            objects.Remove(gameObject);
            kept.Remove(gameObject);
        }

        /// <summary>Calls the named message on a script, public or private, if it has one.</summary>
        internal static void Send(Component component, string message, params object[] args)
        {
            Tuple<Type, string> key = Tuple.Create(component.GetType(), message);
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[key] = method;
            }
            if (method != null && component is MonoBehaviour)
            {
                method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }

        /// <summary>How many coroutines are running.</summary>
        public int coroutines { get { return routines.Count; } }

        internal void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            if (Advance(routine))
            {
                routines.Add(routine);
            }
        }

        /// <summary>Runs a coroutine to its next yield; WaitForSeconds counts in scaled time.</summary>
        private bool Advance(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                return false;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.resumeAt = scaledTime + (wait == null ? 0 : wait.seconds);
            routine.frame = frame;
            return true;
        }

        private void StepCoroutines()
        {
            List<Routine> running = routines;
            routines = new List<Routine>();
            foreach (Routine routine in running)
            {
                GameObject owner = routine.owner.gameObject;
                if (owner.destroyed)
                {
                    continue;
                }
                if (!owner.activeSelf || routine.frame == frame || scaledTime < routine.resumeAt - 1e-6)
                {
                    routines.Add(routine);
                }
                else if (Advance(routine))
                {
                    routines.Add(routine);
                }
            }
        }

        internal bool Button(Rect rect, string label)
        {
            Draw("Button", rect, label);
            if (!clicking || clickX < rect.x || clickX >= rect.x + rect.width || clickY < rect.y || clickY >= rect.y + rect.height)
            {
                return false;
            }
            clicking = false;
            return true;
        }

        internal void Draw(string kind, Rect rect, string label)
        {
            if (repainting)
            {
                drawn.Add(new Drawn { kind = kind, rect = rect, label = label });
            }
        }

        internal void SetPref(string key, int value)
        {
            int old;
            if (!prefs.TryGetValue(key, out old) || old != value)
            {
                prefs[key] = value;
                prefsChanged = true;
            }
        }

        internal void SavePrefs()
        {
            if (prefsChanged)
            {
                File.WriteAllLines(prefsPath, prefs.Select(pair => pair.Key + "=" + pair.Value));
                prefsChanged = false;
            }
        }
    }
}
