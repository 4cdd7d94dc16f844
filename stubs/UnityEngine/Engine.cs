// Stand-in for the Unity engine (UnityEngine): not Unity's code. The scene's objects, their
// components and hierarchy, MonoBehaviour's life cycle, and the clock that the host advances
// frame by frame (Start/Update, Invoke, coroutines, tweens, delayed Destroy). No rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The clock and the scene: what Unity's player loop does, driven by the host.</summary>
    public static class Engine
    {
        public static float time;
        public static TextWriter output = Console.Out;
        public static string sceneToLoad;
        public static bool quitting;
        public static int errors;
        public static event Action<float> ticking;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static readonly List<(float due, MonoBehaviour owner, string method)> invokes = new List<(float, MonoBehaviour, string)>();
        static readonly List<(float wake, MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(float, MonoBehaviour, IEnumerator)>();
        static readonly List<(float due, Object target)> destroys = new List<(float, Object)>();

        /// <summary>Writes one line of what a player would see or hear.</summary>
        public static void Log(string line)
        {
            output.WriteLine(line);
        }

        public static IEnumerable<GameObject> Objects()
        {
            return objects.ToArray();
        }

        /// <summary>Runs one frame of dt seconds.</summary>
        public static void Frame(float dt)
        {
            time += dt;
            foreach (MonoBehaviour behaviour in LiveBehaviours())
            {
                if (!behaviour.started && behaviour.isActiveAndEnabled)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in LiveBehaviours())
            {
                if (behaviour.started && behaviour.isActiveAndEnabled)
                {
                    Call(behaviour, "Update");
                }
            }
            RunInvokes();
            RunCoroutines();
            ticking?.Invoke(dt);
            foreach (var due in destroys.Where(d => d.due <= time).ToArray())
            {
                destroys.Remove(due);
                Object.DestroyImmediate(due.target);
            }
            keysDown.Clear();
        }

        /// <summary>Starts afresh: no objects, nothing due, time 0.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
            {
                Object.DestroyImmediate(go);
            }
            invokes.Clear();
            coroutines.Clear();
            destroys.Clear();
            keysDown.Clear();
            time = 0;
            sceneToLoad = null;
            quitting = false;
            errors = 0;
        }

        /// <summary>Unloads the scene: every object not kept by DontDestroyOnLoad goes.</summary>
        public static void UnloadScene()
        {
            foreach (GameObject go in objects.Where(o => o.transform.root.gameObject.keptOnLoad == false).ToArray())
            {
                Object.DestroyImmediate(go);
            }
        }

        /// <summary>Takes the object out of the scene, as a prefab that Instantiate copies into it.</summary>
        public static void MakePrefab(GameObject go)
        {
            go.transform.SetParent(null, true);
            objects.RemoveAll(o => o.transform.root == go.transform);
        }

        /// <summary>Sends a message to every MonoBehaviour of the object, enabled or not, as Unity's physics does.</summary>
        public static void SendMessage(GameObject target, string method, object argument)
        {
            foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToArray())
            {
                Call(behaviour, method, argument);
            }
        }

        static IEnumerable<MonoBehaviour> LiveBehaviours()
        {
            return objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
        }

        /// <summary>Calls a script's method by name, as Unity's messages and a scene's persistent listeners do;
        /// what it throws is logged, and the game goes on.</summary>
        public static void Call(MonoBehaviour behaviour, string method, params object[] arguments)
        {
            if (behaviour.destroyed)
            {
                return;
            }
            MethodInfo info = FindMethod(behaviour.GetType(), method, arguments.Length)
                ?? FindMethod(behaviour.GetType(), method, 0);
            if (info == null)
            {
                return;
            }
            try
            {
                object result = info.Invoke(behaviour, info.GetParameters().Length == 0 ? null : arguments);
                if (result is IEnumerator routine)
                {
                    behaviour.StartCoroutine(routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        static MethodInfo FindMethod(Type type, string method, int parameters)
        {
            for (; type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == parameters);
                if (info != null)
                {
                    return info;
                }
            }
            return null;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay)
        {
            invokes.Add((time + delay, owner, method));
        }

        internal static void CancelInvokes(MonoBehaviour owner)
        {
            invokes.RemoveAll(i => i.owner == owner);
        }

        static void RunInvokes()
        {
            while (true)
            {
                var due = invokes.Where(i => i.due <= time + 0.0001f).OrderBy(i => i.due).FirstOrDefault();
                if (due.owner == null)
                {
                    return;
                }
                invokes.Remove(due);
                Call(due.owner, due.method);
            }
        }

        internal static void AddCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Step(owner, routine);
        }

        static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            bool more;
            try
            {
                more = routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return;
            }
            if (more)
            {
                // Any yielded value other than WaitForSeconds counts as no wait. A nested
                // Coroutine is not waited for, unlike Unity. A routine that yields null inside
                // Start or Update resumes later in the same Frame, because RunCoroutines runs
                // after them with wake equal to time; Unity resumes it on the next frame.
                float wait = routine.Current is WaitForSeconds seconds ? seconds.seconds : 0f;
                coroutines.Add((time + wait, owner, routine));
            }
        }

        static void RunCoroutines()
        {
            foreach (var due in coroutines.Where(c => c.wake <= time + 0.0001f).ToArray())
            {
                coroutines.Remove(due);
                if (!due.owner.destroyed && due.owner.gameObject.activeInHierarchy)
                {
                    Step(due.owner, due.routine);
                }
            }
        }

        internal static void AddDestroy(Object target, float delay)
        {
            destroys.Add((time + delay, target));
        }

        /// <summary>The behaviour is destroyed: its OnDestroy runs, and nothing it scheduled runs after.</summary>
        internal static void Forget(MonoBehaviour behaviour)
        {
            Call(behaviour, "OnDestroy");
            behaviour.destroyed = true;
            invokes.RemoveAll(i => i.owner == behaviour);
            coroutines.RemoveAll(c => c.owner == behaviour);
        }
    }

    public class Object
    {
        public string name;

        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject or a Component can be copied here; Unity's Instantiate also takes
            // other Objects.
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            GameObject copy = source.Clone(null);
            return copy as T ?? copy.GetComponent<T>();
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Instantiate(original);
            GameObject go = copy as GameObject ?? (copy as Component).gameObject;
            go.transform.position = position;
            return copy;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (obj != null)
            {
                Engine.AddDestroy(obj, t);
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            if (obj is GameObject go)
            {
                go.transform.SetParent(null, true);
                go.DestroyTree();
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                if (component is MonoBehaviour behaviour)
                {
                    Engine.Forget(behaviour);
                }
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component).gameObject;
            go.keptOnLoad = true;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad, destroyed;
        bool active = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            // Every object here gets a RectTransform, even one made outside a canvas; Unity gives
            // a plain new GameObject a Transform.
            AddComponent<RectTransform>();
            Engine.objects.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes in this stub. Unity also runs Awake, OnEnable and OnDisable on
            // the object's scripts when SetActive changes its state, so a script added while its
            // object was inactive never gets Awake here (see Attach).
            active = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(System.Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.Attach(this);
            return component;
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, active = active };
            copy.components.Clear();
            foreach (Component component in components)
            {
                component.CloneTo(copy);
            }
            copy.transform.SetParent(parent, false);
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Clone(copy.transform);
            }
            return copy;
        }

        internal void DestroyTree()
        {
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.DestroyTree();
            }
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>())
            {
                Engine.Forget(behaviour);
            }
            active = false;
            destroyed = true;
            Engine.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
        }

        public Transform transform
        {
            get { return owner.transform; }
        }

        public string tag
        {
            get { return owner.tag; }
            set { owner.tag = value; }
        }

        public T GetComponent<T>()
        {
            return owner.GetComponent<T>();
        }

        internal void Attach(GameObject go)
        {
            owner = go;
            name = go.name;
            go.components.Add(this);
            if (this is MonoBehaviour behaviour && go.activeInHierarchy)
            {
                Engine.Call(behaviour, "Awake");
            }
        }

        internal virtual void CloneTo(GameObject go)
        {
            Component copy = (Component)MemberwiseClone();
            copy.ResetCopy();
            copy.Attach(go);
        }

        internal virtual void ResetCopy()
        {
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;

        public bool isActiveAndEnabled
        {
            get { return enabled && gameObject != null && gameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started, destroyed;

        internal override void ResetCopy()
        {
            started = false;
        }

        public void Invoke(string methodName, float time)
        {
            Engine.AddInvoke(this, methodName, time);
        }

        public void CancelInvoke()
        {
            Engine.CancelInvokes(this);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.AddCoroutine(this, routine);
            return new Coroutine();
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public sealed class Coroutine
    {
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 eulerAngles;

        public Vector3 position
        {
            // World position is the parent's position plus localPosition, ignoring the parent's
            // rotation and scale; Unity applies both. An object at local (1, 0, 0) under a parent
            // at (10, 0, 0) with scale 2 sits at (11, 0, 0) here, but at (12, 0, 0) in Unity.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Quaternion rotation
        {
            get { return Quaternion.Euler(eulerAngles); }
            set { eulerAngles = value.eulerAngles; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public Transform root
        {
            get { return parentTransform == null ? this : parentTransform.root; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public void SetParent(Transform newParent)
        {
            SetParent(newParent, true);
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays)
            {
                position = world;
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetAsFirstSibling()
        {
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
                parentTransform.children.Insert(0, this);
            }
        }

        internal override void CloneTo(GameObject go)
        {
            Transform copy = (Transform)MemberwiseClone();
            copy.parentTransform = null;
            copy.children = new List<Transform>();
            copy.Attach(go);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get { return localPosition; }
            // Here this is just localPosition's x and y. Unity measures anchoredPosition from the
            // anchors, so the two agree there only when the anchors meet at the parent's pivot.
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }
}
