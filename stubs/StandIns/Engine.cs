// Stand-in for the game engine's object model and player loop: game objects and components, scenes that
// the host registers and loads (filling the fields it left empty), and the frame loop with Awake, Start,
// Update and coroutines. Game time runs 1/60 s a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        public virtual string name { get { return objectName; } set { objectName = value; } }
        public override string ToString() { return name; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly List<GameObject> children = new List<GameObject>();
        internal GameObject parent;
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (parent == null || parent.activeInHierarchy); } }

        /// <summary>
        /// Only Awake runs on activation in this stub. Unity also calls OnEnable or OnDisable when
        /// an object is activated or deactivated, and this SetActive calls neither.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            Engine.Awaken(this);
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

        /// <summary>
        /// This stub searches inactive children too, whereas Unity's GetComponentInChildren with no
        /// argument skips components on inactive objects.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T own = GetComponent<T>();
            return own != null ? own : children.Select(c => c.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            component.Added();
            Engine.Awaken(this);
            return component;
        }

        /// <summary>
        /// A tag that is not defined gives null here and an empty array below, unlike Unity, which
        /// throws for an undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        internal virtual void Added() { }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 eulerAngles { get; set; }

        public Transform parent
        {
            get { return gameObject.parent == null ? null : gameObject.parent.transform; }
            set
            {
                if (gameObject.parent != null) gameObject.parent.children.Remove(gameObject);
                gameObject.parent = value == null ? null : value.gameObject;
                if (value != null) value.gameObject.children.Add(gameObject);
            }
        }

        public int childCount { get { return gameObject.children.Count; } }
        public Transform GetChild(int index) { return gameObject.children[index].transform; }

        /// <summary>
        /// Rotate simply adds each angle to eulerAngles, with no wrapping into 0 to 360 and no
        /// composition of rotations. Unity applies the rotation in local space and reports
        /// eulerAngles in that range.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = new Vector3(eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);
        }
    }

    public class RectTransform : Transform { }

    public sealed class Coroutine { }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    /// <summary>The player loop and the scene list, driven by the host.</summary>
    public static class Engine
    {
        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public object wait;
            public int frame;
            public double until;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static bool building;
        static string pendingScene;
        internal static double time;

        /// <summary>Counts frames and editor updates; a request answers from the one after it was sent.</summary>
        public static int frameCount { get; internal set; }
        public static IEnumerable<GameObject> Objects { get { return objects; } }
        public static IEnumerable<Component> Components { get { return objects.SelectMany(o => o.components); } }

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        internal static void RequestLoad(string name) { pendingScene = name; }

        public static void Load(string name)
        {
            pendingScene = null;
            Action build;
            if (!scenes.TryGetValue(name, out build))
            {
                Console.WriteLine("no scene " + name);
                return;
            }
            routines.Clear();
            objects = new List<GameObject>();
            building = true;
            try
            {
                build();
                foreach (var component in Components.ToList()) Fill(component);
            }
            finally
            {
                building = false;
            }
            Console.WriteLine("scene " + name);
            foreach (var root in objects.Where(o => o.parent == null).ToList()) Awaken(root);
        }

        /// <summary>
        /// Gives each empty public or [SerializeField] field of an engine type a value: a game component
        /// the scene holds, or else a blank placeholder named Type.field (Type#n.field where the scene
        /// holds several of that type), whose object goes under parent (the component's own by default).
        /// A placeholder AudioSource carries a blank clip of the same name, as a scene's source holds its sound.
        /// </summary>
        public static void Fill(Component component, GameObject parent = null)
        {
            var type = component.GetType();
            var same = Components.Where(c => c.GetType() == type).ToList();
            string label = type.Name + (same.Count > 1 ? "#" + same.IndexOf(component) : "");
            for (var t = type; t != null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
            {
                foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.GetValue(component) != null || !(field.IsPublic || field.IsDefined(typeof(SerializeField)))) continue;
                    object value = Placeholder(field.FieldType, label + "." + field.Name, parent ?? component.gameObject);
                    if (value != null) field.SetValue(component, value);
                }
            }
        }

        static object Placeholder(Type type, string name, GameObject parent)
        {
            if (typeof(Component).IsAssignableFrom(type) && type.Assembly != typeof(Engine).Assembly)
                return Components.FirstOrDefault(type.IsInstanceOfType);
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                var go = new GameObject(name);
                go.transform.parent = parent.transform;
                if (type == typeof(GameObject)) return go;
                var part = go.GetComponent(type) ?? go.AddComponent(type);
                if (part is AudioSource) ((AudioSource)part).clip = new AudioClip { name = name };
                return part;
            }
            if (!typeof(Object).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null) return null;
            var asset = (Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }

        internal static void Awaken(GameObject go)
        {
            if (building || !go.activeInHierarchy) return;
            foreach (var behaviour in go.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
            foreach (var child in go.children.ToList()) Awaken(child);
        }

        public static void Frame()
        {
            frameCount++;
            var live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in live)
            {
                if (behaviour.started || !Runs(behaviour)) continue;
                behaviour.started = true;
                var routine = Call(behaviour, "Start") as IEnumerator;
                if (routine != null) StartCoroutine(behaviour, routine);
            }
            foreach (var behaviour in live) if (behaviour.started && Runs(behaviour)) Call(behaviour, "Update");
            time += Time.timeScale / 60.0;
            foreach (var routine in routines.ToList()) if (routines.Contains(routine) && Ready(routine)) Step(routine);
            if (pendingScene != null) Load(pendingScene);
        }

        static bool Runs(MonoBehaviour behaviour) { return behaviour.enabled && behaviour.gameObject.activeInHierarchy; }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        static object Call(MonoBehaviour behaviour, string method)
        {
            var key = (behaviour.GetType(), method);
            MethodInfo info;
            if (!methods.TryGetValue(key, out info))
                methods[key] = info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (info == null) return null;
            try
            {
                return info.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
            return new Coroutine();
        }

        static void Step(Routine routine)
        {
            bool more;
            try
            {
                more = routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(routine);
                return;
            }
            routine.wait = routine.body.Current;
            routine.frame = frameCount;
            var delay = routine.wait as WaitForSeconds;
            if (delay != null) routine.until = time + delay.seconds;
        }

        static bool Ready(Routine routine)
        {
            if (!routine.owner.gameObject.activeInHierarchy)
            {
                routines.Remove(routine);
                return false;
            }
            if (routine.frame == frameCount) return false;
            if (routine.wait is WaitForSeconds) return time >= routine.until - 1e-9;
            if (routine.wait is AsyncOperation) return ((AsyncOperation)routine.wait).isDone;
            if (routine.wait is WWW) return ((WWW)routine.wait).isDone;
            return true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    /// <summary>
    /// LoadScene ignores mode, so an Additive load also replaces the whole scene, unlike Unity,
    /// which keeps the current scene's objects and adds the new ones.
    /// </summary>
    public static class SceneManager
    {
        /// <summary>The scene is swapped at the end of the frame.</summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) { Engine.RequestLoad(sceneName); }
    }
}
