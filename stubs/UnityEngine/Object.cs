// Plain stand-in for the Unity engine (not the engine): Object, GameObject, Component, Behaviour and
// MonoBehaviour, with Unity's null, Destroy, Instantiate and coroutines, written for this project from
// what its scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] internal bool destroyed;
        [NonSerialized] string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        internal static bool IsNull(Object o) { return o is null || o.destroyed; }

        // As in Unity, a destroyed object compares equal to null and converts to false.
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (!IsNull(obj)) Host.ScheduleDestroy(obj, t);
        }

        public static T Instantiate<T>(T original) where T : Object { return Cloner.Clone(original, null, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Cloner.Clone(original, position, rotation);
        }
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool prefab;
        [NonSerialized] bool active = true;
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            Host.Register(this);
            Add(typeof(Transform));
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component { return (T)Add(typeof(T)); }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found && !c.destroyed) return found;
            return default(T);
        }

        public static GameObject FindGameObjectWithTag(string tag) { return Host.FindWithTag(tag); }

        internal Component Add(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.owner = this;
            if (c is Transform t)
            {
                if (components.Count > 0) { t.Replace((Transform)components[0]); components[0].destroyed = true; components[0] = t; }
                else components.Add(t);
            }
            else components.Add(c);
            Host.Register(c);
            return c;
        }

        internal bool InScene()
        {
            Transform root = transform;
            while (!(root.parent is null)) root = root.parent;
            return !destroyed && !root.gameObject.prefab;
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public string tag { get { return owner.tag; } }
        public T GetComponent<T>() { return owner.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// enabled is a plain field here, so setting it calls no OnEnable or OnDisable, unlike
        /// Unity's enabled property, which does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine)
        {
            Host.StartCoroutine(this, routine, null);
        }

        // As in Unity, a method whose parameters do not fit the call is not started.
        public void StartCoroutine(string methodName, object value = null)
        {
            MethodInfo method = Host.FindMethod(GetType(), methodName, null);
            ParameterInfo[] parameters = method == null ? null : method.GetParameters();
            bool fits = parameters != null && typeof(IEnumerator).IsAssignableFrom(method.ReturnType)
                && (value == null ? parameters.Length == 0
                    : parameters.Length == 1 && parameters[0].ParameterType.IsInstanceOfType(value));
            if (!fits)
            {
                Debug.Log("Failed to call function " + methodName + " of class " + GetType().Name);
                return;
            }
            object[] args = value == null ? new object[0] : new[] { value };
            Host.StartCoroutine(this, (IEnumerator)method.Invoke(this, args), methodName);
        }

        public void StopCoroutine(string methodName) { Host.StopCoroutines(this, methodName); }
    }

    // Copies an object with its children and components, as Instantiate does.
    static class Cloner
    {
        internal static T Clone<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
        {
            if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            // Unity's Instantiate also copies other Object kinds, such as ScriptableObject assets;
            // here anything that is neither a GameObject nor a component throws ArgumentException.
            if (source is null) throw new ArgumentException("Only GameObjects and components can be instantiated.");
            var map = new Dictionary<Object, Object>();
            var pairs = new List<Component>();
            GameObject copy = CopyTree(source, null, map, pairs);
            foreach (Component c in pairs) CopyFields(c, map[c], map);
            copy.name = source.name + "(Clone)";
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            foreach (Component c in pairs)
                if (map[c] is MonoBehaviour b) Host.AwakeNow(b);
            return (T)map[original];
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<Component> pairs)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.SetActive(source.activeSelf);
            map[source] = copy;
            if (source.transform.GetType() != typeof(Transform)) copy.Add(source.transform.GetType());
            copy.transform.Link(parent);
            for (int i = 0; i < source.components.Count; i++)
            {
                Component c = source.components[i];
                map[c] = i == 0 ? copy.transform : copy.Add(c.GetType());
                pairs.Add(c);
            }
            foreach (Transform child in source.transform.children.ToArray())
                CopyTree(child.gameObject, copy.transform, map, pairs);
            return copy;
        }

        // Unity copies the serialized fields: public ones of the scripts, and the engine's own state.
        static void CopyFields(object source, object copy, Dictionary<Object, Object> map)
        {
            // Private fields of scripts outside this assembly are never copied here, even when
            // marked [SerializeField]; Unity copies those.
            for (Type t = source.GetType(); t != null && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly && (f.IsPublic || t.Assembly == typeof(Object).Assembly))
                        f.SetValue(copy, CopyValue(f.GetValue(source), map));
        }

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value == null || value is string || value.GetType().IsValueType || value is Delegate) return value;
            if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
            if (value is UnityEvent e) return e.CopyWith(map);
            Type type = value.GetType();
            if (type.IsDefined(typeof(SerializableAttribute), false) && type.GetConstructor(Type.EmptyTypes) != null)
            {
                object copy = Activator.CreateInstance(type);
                CopyFields(value, copy, map);
                return copy;
            }
            // Here an object whose class lacks [Serializable] or a parameterless constructor is
            // shared by reference with the clone; Unity does not serialize a field of a class
            // without [Serializable], so its clone never shares that object.
            return value;
        }
    }
}
