// Stand-in for the 3D engine (UnityEngine): the player's frame loop. It sends the engine messages
// (Awake, Start, FixedUpdate, Update, OnGUI, OnPreRender/OnPostRender, OnApplicationQuit) to the
// scripts by name, runs Invoke timers, coroutines and deferred Destroy, and feeds keys and clicks.
// A host program builds the scene objects, calls Begin, then Frame in a loop, then Quit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        internal class InvokeTimer { public MonoBehaviour target; public string method; public float due; }
        class PendingDestroy { public Object obj; public float due; }

        internal static List<GameObject> allObjects = new List<GameObject>();
        internal static List<InvokeTimer> invokes = new List<InvokeTimer>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        static List<PendingDestroy> destroys = new List<PendingDestroy>();
        static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
        static List<Event> pendingEvents = new List<Event>();
        static bool playing;
        static float fixedClock;

        /// <summary>Frames run so far.</summary>
        public static int frameCount { get; private set; }

        internal static void Added(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null) { return; }
            behaviours.Add(mb);
            // After the scene has started, a new script wakes at once (before AddComponent returns).
            if (playing && mb.gameObject.activeInHierarchy)
            {
                mb.awoken = true;
                Send(mb, "Awake");
            }
        }

        /// <summary>Awake on every script of the scene, then Start on every script.</summary>
        public static void Begin()
        {
            playing = true;
            WakeAndStart();
        }

        static void WakeAndStart()
        {
            foreach (MonoBehaviour mb in Live())
            {
                if (!mb.awoken && mb.gameObject.activeInHierarchy)
                {
                    mb.awoken = true;
                    Send(mb, "Awake");
                }
            }
            foreach (MonoBehaviour mb in Live())
            {
                if (mb.awoken && !mb.started && mb.enabled && mb.gameObject.activeInHierarchy)
                {
                    mb.started = true;
                    Send(mb, "Start");
                }
            }
        }

        static List<MonoBehaviour> Live()
        {
            behaviours.RemoveAll(b => b.destroyed);
            return new List<MonoBehaviour>(behaviours);
        }

        /// <summary>One frame of dt real seconds: fixed steps on scaled time, Invoke timers,
        /// Update, coroutines, OnGUI (once per queued key event, then a repaint), deferred Destroy.</summary>
        public static void Frame(float dt)
        {
            WakeAndStart();
            Time.realtimeSinceStartup += dt;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            while (fixedClock + Time.fixedDeltaTime <= Time.time && Time.fixedDeltaTime > 0f)
            {
                fixedClock += Time.fixedDeltaTime;
                Broadcast("FixedUpdate");
            }
            foreach (InvokeTimer t in invokes.ToArray())
            {
                if (t.due <= Time.time)
                {
                    invokes.Remove(t);
                    if (t.target != null) { Send(t.target, t.method); }
                }
            }
            Broadcast("Update");
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.owner == null || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); c.done = true; continue; }
                if (c.waitUntil <= Time.time) { StepCoroutine(c); }
                if (c.done) { coroutines.Remove(c); }
            }
            foreach (Event e in pendingEvents.ToArray())
            {
                Event.current = e;
                Broadcast("OnGUI");
            }
            pendingEvents.Clear();
            Event.current = new Event { type = EventType.Repaint };
            GUI.NewPass();
            Broadcast("OnGUI");
            foreach (PendingDestroy d in destroys.ToArray())
            {
                if (d.due <= Time.time)
                {
                    destroys.Remove(d);
                    d.obj.DestroyNow();
                }
            }
            frameCount++;
        }

        /// <summary>Frames until scaled time has advanced by at least the given seconds.</summary>
        public static void RunFor(float seconds, float dt = 1f / 60f)
        {
            float end = Time.time + seconds;
            while (Time.time < end) { Frame(dt); }
        }

        public static void Quit()
        {
            Broadcast("OnApplicationQuit");
            playing = false;
        }

        /// <summary>Drops every object and timer (a new scene).</summary>
        public static void Reset()
        {
            foreach (GameObject g in allObjects.ToArray()) { g.DestroyNow(); }
            allObjects.Clear();
            behaviours.Clear();
            invokes.Clear();
            coroutines.Clear();
            destroys.Clear();
            pendingEvents.Clear();
            playing = false;
            fixedClock = 0f;
            Time.time = 0f;
            Time.timeScale = 1f;
            Time.fixedDeltaTime = 0.02f;
            Physics.autoSimulation = true;
        }

        /// <summary>A key press: held for Input.GetKey during the next frame and sent to OnGUI.</summary>
        public static void KeyDown(KeyCode key)
        {
            Input.held.Add(key);
            pendingEvents.Add(new Event { type = EventType.KeyDown, keyCode = key, isKey = true });
        }
        public static void KeyUp(KeyCode key) { Input.held.Remove(key); }

        /// <summary>A pointer click on an interactable button that is shown (active, not scaled to zero).</summary>
        public static void Click(UI.Button bt)
        {
            if (bt != null && bt.interactable && bt.gameObject.activeInHierarchy && bt.transform.lossyScale.x != 0f) { bt.onClick.Invoke(); }
        }

        public static void PointerEnter(GameObject g)
        {
            foreach (EventSystems.IPointerEnterHandler h in g.GetComponents<EventSystems.IPointerEnterHandler>()) { h.OnPointerEnter(new EventSystems.PointerEventData()); }
        }
        public static void PointerExit(GameObject g)
        {
            foreach (EventSystems.IPointerExitHandler h in g.GetComponents<EventSystems.IPointerExitHandler>()) { h.OnPointerExit(new EventSystems.PointerEventData()); }
        }

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour mb in Live())
            {
                if (mb.started && mb.enabled && mb.gameObject.activeInHierarchy) { Send(mb, message); }
            }
        }

        /// <summary>Calls the message on the most derived class that declares it; an exception is
        /// logged and the frame goes on.</summary>
        internal static void Send(Component target, string message)
        {
            MethodInfo m = Find(target.GetType(), message);
            if (m == null) { return; }
            try
            {
                m.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        static MethodInfo Find(Type type, string message)
        {
            string key = type.FullName + ":" + message;
            MethodInfo m;
            if (methodCache.TryGetValue(key, out m)) { return m; }
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null) { break; }
            }
            methodCache[key] = m;
            return m;
        }

        internal static void SendToCamera(Camera cam, string message)
        {
            foreach (MonoBehaviour mb in cam.gameObject.GetComponents<MonoBehaviour>())
            {
                if (mb.enabled) { Send(mb, message); }
            }
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            destroys.Add(new PendingDestroy { obj = obj, due = Time.time + t });
        }

        /// <summary>Runs a coroutine up to its next wait: null waits a frame, WaitForSeconds scaled
        /// seconds, a Coroutine until it ends; a bare IEnumerator runs nested.</summary>
        internal static void StepCoroutine(Coroutine c)
        {
            while (c.stack.Count > 0)
            {
                IEnumerator it = c.stack.Peek();
                bool more;
                try
                {
                    more = it.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    c.stack.Clear();
                    break;
                }
                if (!more) { c.stack.Pop(); continue; }
                object y = it.Current;
                if (y is WaitForSeconds) { c.waitUntil = Time.time + ((WaitForSeconds)y).seconds; return; }
                if (y is IEnumerator) { c.stack.Push((IEnumerator)y); continue; }
                if (y is Coroutine)
                {
                    Coroutine inner = (Coroutine)y;
                    if (!inner.done) { c.stack.Push(WaitFor(inner)); }
                    return;
                }
                c.waitUntil = 0f;
                return;
            }
            c.done = true;
        }
        static IEnumerator WaitFor(Coroutine inner)
        {
            while (!inner.done) { yield return null; }
        }
    }
}
