// Stand-in only, no part of Unity: the engine's own side of the stand-in. The host (the example or a
// test) builds a scene's objects, makes prefabs, runs frames with Frame or Run, clicks buttons with
// Click and starts afresh with Reset. A frame runs Awake, Start, Update, coroutines, physics and the
// due Destroys, in that order, as Unity would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Component> components = new List<Component>();
        static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
        static readonly List<(Object target, float due)> destroys = new List<(Object, float)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static readonly List<Exception> errors = new List<Exception>();   // what the scripts threw, as Unity logs it
        static int frameCount;
        internal static event Action resetting;

        // No objects, empty PlayerPrefs, time 0, timeScale 1, no scene.
        public static void Reset()
        {
            foreach (GameObject go in objects) go.destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            objects.Clear(); components.Clear(); pendingAwake.Clear(); destroys.Clear(); routines.Clear(); errors.Clear();
            frameCount = 0;
            Time.time = 0f; Time.deltaTime = 0f; Time.timeScale = 1f;
            PlayerPrefs.Reset(); Input.Reset(); SceneManager.Reset(); Physics.Reset(); Random.Reset();
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Social.Active = new Local();
            if (resetting != null) resetting();
        }

        // A prefab asset: not in the scene, so nothing of it updates, is found by tag or is hit by a
        // ray; Instantiate of it gives live copies. Objects parented under it belong to it.
        public static GameObject Prefab(string name)
        {
            return new GameObject(name) { prefab = true };
        }

        public static void Run(float seconds, float step = 1f / 60f)
        {
            for (int i = (int)Math.Ceiling(seconds / step - 1e-3); i > 0; i--) Frame(step);
        }

        public static void Frame(float seconds = 1f / 60f)
        {
            frameCount++;
            // Each frame's time is taken whole, so Frame(5f) advances 5 s at once; Unity caps
            // deltaTime at Time.maximumDeltaTime.
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;

            for (bool woke = true; woke;)
            {
                woke = false;
                foreach (MonoBehaviour b in pendingAwake.ToArray())
                    if (b.destroyed) pendingAwake.Remove(b);
                    else if (Ready(b.owner)) { AwakeNow(b); woke = true; }
            }
            foreach (MonoBehaviour b in Behaviours())
                if (b.awoken && !b.started && Live(b)) { b.started = true; Call(b, "Start"); }
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Live(b)) Call(b, "Update");
            foreach (Routine r in routines.ToArray()) r.Resume();
            routines.RemoveAll(r => r.done);
            // Physics takes a single step of the whole frame time here, after Update and
            // coroutines; Unity steps physics and sends its trigger messages at a fixed interval,
            // zero or more times, before Update.
            Physics.Step(Time.deltaTime);
            foreach (var entry in destroys.ToArray())
                if (entry.due <= Time.time) { destroys.Remove(entry); DestroyNow(entry.target); }
        }

        // A click reaches the listeners of an active, interactable button only.
        public static bool Click(Button button)
        {
            if (!button || !Ready(button.owner) || !button.IsInteractable()) return false;
            Guard(() => button.onClick.Invoke());
            return true;
        }

        internal static void Register(GameObject go) { objects.Add(go); }
        internal static void Register(Component c)
        {
            components.Add(c);
            if (c is MonoBehaviour b) pendingAwake.Add(b);
        }

        internal static Component[] Components() { return components.ToArray(); }
        internal static Collider[] Colliders() { return components.OfType<Collider>().Where(c => c.Live).ToArray(); }
        static MonoBehaviour[] Behaviours() { return components.OfType<MonoBehaviour>().ToArray(); }
        static bool Ready(GameObject go) { return go.InScene() && go.activeInHierarchy; }
        static bool Live(MonoBehaviour b) { return !b.destroyed && b.enabled && Ready(b.owner); }

        /// <summary>
        /// Any tag string is accepted, and one that matches nothing gives null; Unity throws for a
        /// tag not defined in the project.
        /// </summary>
        internal static GameObject FindWithTag(string tag)
        {
            foreach (GameObject go in objects)
                if (go.tag == tag && Ready(go)) return go;
            return null;
        }

        internal static void AwakeNow(MonoBehaviour b)
        {
            if (b.awoken || !Ready(b.owner)) return;
            pendingAwake.Remove(b);
            b.awoken = true;
            Call(b, "Awake");
        }

        internal static void SendTrigger(Collider self, Collider other)
        {
            if (self.destroyed) return;
            foreach (Component c in self.owner.components.ToArray())
                if (c is MonoBehaviour b && !b.destroyed) Call(b, "OnTriggerEnter", other);
        }

        // Found by exact name whatever its access, in the class or a base class.
        internal static MethodInfo FindMethod(Type type, string name, Type argument)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && (argument == null || m.GetParameters().Length == 1));
            return methods[(type, name)] = found;
        }

        static void Call(MonoBehaviour b, string name, object argument = null)
        {
            MethodInfo method = FindMethod(b.GetType(), name, argument == null ? null : argument.GetType());
            if (method == null || method.GetParameters().Length != (argument == null ? 0 : 1)) return;
            Guard(() =>
            {
                object result = method.Invoke(b, argument == null ? null : new[] { argument });
                if (result is IEnumerator routine) StartCoroutine(b, routine, name);
            });
        }

        // As Unity does, an exception is logged and the frame goes on; it is also kept in errors.
        static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                Exception thrown = e is TargetInvocationException t && t.InnerException != null ? t.InnerException : e;
                errors.Add(thrown);
                Console.Error.WriteLine(thrown);
            }
        }

        internal static void ScheduleDestroy(Object target, float delay)
        {
            destroys.Add((target, delay <= 0f ? float.NegativeInfinity : Time.time + delay));
        }

        static void DestroyNow(Object target)
        {
            if (target.destroyed) return;
            if (target is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                go.transform.Link(null);
                foreach (Component c in go.components) { c.destroyed = true; components.Remove(c); }
                go.destroyed = true;
                objects.Remove(go);
            }
            else if (target is Component c && !(c is Transform))
            {
                c.owner.components.Remove(c);
                c.destroyed = true;
                components.Remove(c);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            var r = new Routine { owner = owner, body = routine, name = name };
            routines.Add(r);
            r.Step();
        }

        internal static void StopCoroutines(MonoBehaviour owner, string name)
        {
            foreach (Routine r in routines)
                if (ReferenceEquals(r.owner, owner) && r.name == name) r.done = true;
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public string name;
            public bool done;
            int nextFrame;
            float resumeAt;

            // Those of destroyed or inactive objects stop.
            public void Resume()
            {
                if (done) return;
                if (owner.destroyed || !Ready(owner.owner)) { done = true; return; }
                if (frameCount >= nextFrame && Time.time >= resumeAt) Step();
            }

            public void Step()
            {
                bool more = false;
                Guard(() => more = body.MoveNext());
                if (!more) { done = true; return; }
                nextFrame = frameCount + 1;
                // Any other yielded value, such as a nested coroutine or WaitForEndOfFrame, just
                // waits one frame here; Unity would wait for that coroutine to finish or for the
                // frame's end.
                resumeAt = body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0f;
            }
        }
    }
}
