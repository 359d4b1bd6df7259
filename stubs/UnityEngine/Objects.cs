// Stand-in for the 3D engine (UnityEngine): object model (Object, GameObject, Component, Transform),
// Instantiate/Destroy and Find by name. The frame loop that drives it is in Player.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objName;
        public virtual string name { get { return objName; } set { objName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) { return aNull && bNull; }
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        /// <summary>Copy used by Instantiate for assets that are not GameObjects or Components.</summary>
        internal virtual Object CloneAsset() { Object o = (Object)MemberwiseClone(); o.name = name + "(Clone)"; return o; }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Instantiate(original, null);
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Instantiate(original, null);
            Transform t = GetTransform(copy);
            t.position = position;
            t.rotation = rotation;
            return copy;
        }
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            if (original == null) { throw new ArgumentException("The Object you want to instantiate is null."); }
            GameObject go = original as GameObject ?? (original as Component)?.gameObject;
            if (go == null) { return (T)original.CloneAsset(); }
            GameObject clone = GameObject.CloneHierarchy(go, parent);
            if (original is GameObject) { return clone as T; }
            Component[] comps = go.GetComponents<Component>();
            int idx = Array.IndexOf(comps, original);
            return clone.GetComponents<Component>()[idx] as T;
        }
        static Transform GetTransform(Object o) { return (o as GameObject)?.transform ?? (o as Component)?.transform; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (obj == null) { return; }
            Player.ScheduleDestroy(obj, t);
        }

        internal virtual void DestroyNow() { destroyed = true; }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { if (go != null) { go.name = value; } } }
        internal virtual Component CloneComponent() { return (Component)MemberwiseClone(); }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
        public override string ToString() { return go == null ? "" : go.name + " (" + GetType().Name + ")"; }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain flag in this stub; in Unity, switching it calls OnEnable or OnDisable.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class Coroutine
    {
        internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal MonoBehaviour owner;
        internal float waitUntil;
        internal bool done;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = this };
            c.stack.Push(routine);
            Player.StepCoroutine(c);
            if (!c.done) { Player.coroutines.Add(c); }
            return c;
        }

        public void Invoke(string methodName, float time)
        {
            Player.invokes.Add(new Player.InvokeTimer { target = this, method = methodName, due = Time.time + time });
        }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        bool active = true;
        public Transform transform { get; private set; }
        public int layer { get; set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.go = this;
            components.Add(transform);
            Player.allObjects.Add(this);
        }
        public GameObject() : this("New Game Object") { }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        /// <summary>
        /// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
        /// scripts, which this stub never does.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public static GameObject Find(string name)
        {
            foreach (GameObject g in Player.allObjects)
            {
                if (g.name == name && g.activeInHierarchy) { return g; }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            // DisallowMultipleComponent is not checked here, so a second copy of such a component
            // is added; Unity refuses it.
            Component c = (Component)Activator.CreateInstance(componentType);
            if (c is Transform)
            {
                // A RectTransform takes the place of the plain Transform, keeping pose and children.
                ((Transform)c).CopyFrom(transform);
                components[0] = c;
                transform = (Transform)c;
            }
            else
            {
                components.Add(c);
            }
            c.go = this;
            c.name = name;
            Player.Added(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (!c.destroyed && c is T) { return (T)(object)c; }
            }
            return default(T);
        }
        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in components)
            {
                if (!c.destroyed && c is T) { list.Add((T)(object)c); }
            }
            return list.ToArray();
        }
        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>()
        {
            List<T> list = new List<T>();
            Collect(this, list);
            return list.ToArray();
        }
        static void Collect<T>(GameObject g, List<T> list)
        {
            if (!g.activeInHierarchy) { return; }
            list.AddRange(g.GetComponents<T>());
            foreach (Transform ch in g.transform.children) { Collect(ch.gameObject, list); }
        }

        internal override void DestroyNow()
        {
            foreach (Transform ch in transform.children.ToArray()) { ch.gameObject.DestroyNow(); }
            foreach (Component c in components) { c.destroyed = true; }
            if (transform.parent != null) { transform.parent.children.Remove(transform); }
            destroyed = true;
            Player.allObjects.Remove(this);
        }

        /// <summary>Clones g with its children and components; references inside the copied
        /// hierarchy are pointed at the copies, run-time button listeners are not copied.</summary>
        internal static GameObject CloneHierarchy(GameObject g, Transform parent)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject root = CloneNode(g, map);
            root.name = g.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> kv in map)
            {
                if (kv.Value is Component) { Remap((Component)kv.Value, map); }
            }
            if (parent != null) { root.transform.SetParent(parent, false); }
            foreach (KeyValuePair<Object, Object> kv in map)
            {
                if (kv.Value is Component) { Player.Added((Component)kv.Value); }
            }
            return root;
        }
        static GameObject CloneNode(GameObject g, Dictionary<Object, Object> map)
        {
            GameObject c = new GameObject(g.name);
            c.active = g.active;
            c.layer = g.layer;
            map[g] = c;
            c.components.Clear();
            foreach (Component comp in g.components)
            {
                Component cc = comp.CloneComponent();
                cc.go = c;
                if (cc is MonoBehaviour)
                {
                    // A clone is a new object: it gets its own Awake and Start.
                    ((MonoBehaviour)cc).awoken = false;
                    ((MonoBehaviour)cc).started = false;
                }
                c.components.Add(cc);
                map[comp] = cc;
                if (cc is Transform) { c.transform = (Transform)cc; }
            }
            c.transform.children = new List<Transform>();
            c.transform.parentT = null;
            foreach (Transform ch in g.transform.children)
            {
                GameObject cch = CloneNode(ch.gameObject, map);
                cch.transform.parentT = c.transform;
                c.transform.children.Add(cch.transform);
            }
            return c;
        }
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    Object o = v as Object;
                    Object m;
                    if (o != null && map.TryGetValue(o, out m)) { f.SetValue(c, m); }
                    else if (v is Object[])
                    {
                        Object[] arr = (Object[])((Object[])v).Clone();
                        for (int i = 0; i < arr.Length; i++)
                        {
                            if (arr[i] != null && map.TryGetValue(arr[i], out m)) { arr[i] = m; }
                        }
                        f.SetValue(c, arr);
                    }
                }
            }
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        internal void CopyFrom(Transform t)
        {
            parentT = t.parentT;
            children = t.children;
            foreach (Transform ch in children) { ch.parentT = this; }
            if (parentT != null) { parentT.children[parentT.children.IndexOf(t)] = this; }
            localPosition = t.localPosition;
            localRotation = t.localRotation;
            localScale = t.localScale;
        }

        public Transform parent { get { return parentT; } set { SetParent(value, true); } }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scl = lossyScale;
            if (parentT != null) { parentT.children.Remove(this); }
            parentT = p;
            if (p != null) { p.children.Add(this); }
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                localScale = new Vector3(Div(scl.x, ps.x), Div(scl.y, ps.y), Div(scl.z, ps.z));
            }
        }
        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

        public Vector3 lossyScale { get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); } }
        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
            set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
            set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }
        public Vector3 forward { get { return rotation * new Vector3(0f, 0f, 1f); } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 local = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parentT == null ? local : parentT.TransformPoint(local);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 q = parentT == null ? p : parentT.InverseTransformPoint(p);
            q = Quaternion.Inverse(localRotation) * (q - localPosition);
            return new Vector3(Div(q.x, localScale.x), Div(q.y, localScale.y), Div(q.z, localScale.z));
        }
        public void LookAt(Vector3 worldPosition)
        {
            rotation = Quaternion.LookRotation(worldPosition - position, new Vector3(0f, 1f, 0f));
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        /// <summary>
        /// Only direct children are matched by exact name; Unity's Transform.Find also follows a
        /// path such as "a/b" down the hierarchy.
        /// </summary>
        public Transform Find(string n)
        {
            foreach (Transform ch in children)
            {
                if (ch.gameObject.name == n) { return ch; }
            }
            return null;
        }
        public void SetSiblingIndex(int index)
        {
            if (parentT == null) { return; }
            parentT.children.Remove(this);
            parentT.children.Insert(Math.Max(0, Math.Min(index, parentT.children.Count)), this);
        }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }

    public static class RectTransformUtility
    {
        /// <summary>
        /// The camera argument is ignored and the result is always true; Unity projects through the
        /// camera and returns false when the ray misses the rectangle's plane.
        /// </summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 p = rect.InverseTransformPoint(new Vector3(screenPoint.x, screenPoint.y, 0f));
            localPoint = new Vector2(p.x, p.y);
            return true;
        }
    }

    [AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
}
