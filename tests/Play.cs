using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Does the host's part for the tests: each starts from the stand-in's reset, builds the objects that
// a scene would hold and wires their fields as the editor would. A test fails if a script threw.
public abstract class Play : IDisposable
{
    protected Play() { Host.Reset(); Spawned.names.Clear(); }

    public void Dispose() { Assert.Empty(Host.errors); }

    protected static GameObject Obj(string name, string tag = "Untagged", Transform parent = null)
    {
        var go = new GameObject(name) { tag = tag };
        if (parent != null) go.transform.SetParent(parent);
        return go;
    }

    protected static T Add<T>(string name = null, string tag = "Untagged") where T : Component
    {
        return Obj(name ?? typeof(T).Name, tag).AddComponent<T>();
    }

    protected static Component Add(GameObject go, Type type)
    {
        return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
    }

    // A blank prefab: missing art, marked so that a test sees its copies appear.
    protected static GameObject Blank(string name, string tag = "Untagged")
    {
        GameObject prefab = Host.Prefab(name);
        prefab.tag = tag;
        prefab.AddComponent<Spawned>();
        return prefab;
    }

    // Fills each empty public field the way the editor would: UI pieces and animators as scene
    // objects, other objects, sounds and effects as blank prefabs.
    protected static T Wire<T>(T script) where T : Component
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (f.GetValue(script) != null) continue;
            Type t = f.FieldType;
            object value =
                t == typeof(UnityEvent) ? new UnityEvent()
                : t == typeof(GameObject) ? Blank(f.Name)
                : t == typeof(Transform) ? Blank(f.Name).transform
                : t == typeof(AudioSource) || t == typeof(ParticleSystem) ? Add(Blank(f.Name), t)
                : t == typeof(RectTransform) || typeof(MonoBehaviour).IsAssignableFrom(t) && t.Namespace == "UnityEngine.UI" || t == typeof(Animator) ? Add(Obj(f.Name), t)
                : null;
            if (value != null) f.SetValue(script, value);
        }
        return script;
    }

    // Wires each button field to the handler of the given name, as the scene's OnClick lists do.
    protected static Button Hook(Component script, string buttonField, string handler)
    {
        var button = (Button)script.GetType().GetField(buttonField).GetValue(script);
        var call = (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), script, handler);
        button.onClick.AddListener(call);
        return button;
    }

    protected static Enemy MakeEnemy(GameObject go, float damagePlayer = 5f, float clip = 1f)
    {
        go.AddComponent<Animator>();
        go.AddComponent<Animation>().clip = new AnimationClip { length = clip };
        go.AddComponent<Collider>();
        Enemy enemy = go.AddComponent<Enemy>();
        enemy.DamagePlayer = damagePlayer;
        return enemy;
    }

    protected static HealthPlayer MakePlayer(Vector3 at)
    {
        GameObject go = Obj("Player", "Player");
        go.transform.position = at;
        go.AddComponent<Animator>();
        Collider body = go.AddComponent<Collider>();
        body.isTrigger = true;
        body.radius = 1f;
        return Wire(go.AddComponent<HealthPlayer>());
    }

    // A gun's ammo: its static field and its saved key share the gun's name and "Ammo".
    protected static string AmmoOf(Type gun) { return gun == typeof(TriShotGun) ? "TriShotgunAmmo" : gun.Name + "Ammo"; }

    protected static object Static(Type type, string field) { return type.GetField(field).GetValue(null); }
    protected static void Static(Type type, string field, object value) { type.GetField(field).SetValue(null, value); }
}

// Marks a blank prefab's copies as they come to life.
public class Spawned : MonoBehaviour
{
    public static readonly List<string> names = new List<string>();
    void Awake() { names.Add(gameObject.name); }
}
