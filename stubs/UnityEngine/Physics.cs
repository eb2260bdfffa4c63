// Plain stand-in for the Unity engine's physics (not the engine): sphere colliders, rigidbodies that
// move by their velocity, raycasts, overlap tests and trigger contacts, written for this project from
// what its scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public float radius = 0.5f;   // the stand-in's one shape: a sphere about the object's position

        internal bool Live { get { return enabled && !destroyed && owner.InScene() && owner.activeInHierarchy; } }
    }

    public class CapsuleCollider : Collider { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
    }

    public struct Ray
    {
        Vector3 rayOrigin, rayDirection;
        public Vector3 origin { get { return rayOrigin; } set { rayOrigin = value; } }
        public Vector3 direction { get { return rayDirection; } set { rayDirection = value.normalized; } }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider.transform; } }
    }

    public struct LayerMask
    {
        static readonly List<string> layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

        // Names not yet known are taken as user layers of the project, from 8 on.
        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string layerName in layerNames)
            {
                int index = layers.IndexOf(layerName);
                if (index < 0) { layers.Add(layerName); index = layers.Count - 1; }
                mask |= 1 << index;
            }
            return mask;
        }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            return Raycast(ray, out hitInfo, maxDistance, -1);
        }

        // The nearest collider whose sphere the ray enters within maxDistance; as in Unity, a collider
        // that holds the ray's origin is not hit.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float best = float.PositiveInfinity;
            foreach (Collider c in Host.Colliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Vector3 toCentre = c.transform.position - ray.origin;
                float along = Vector3.Dot(toCentre, ray.direction);
                float squared = Vector3.Dot(toCentre, toCentre);
                float r2 = c.radius * c.radius;
                if (squared <= r2 || along < 0f) continue;
                float miss2 = squared - along * along;
                if (miss2 > r2) continue;
                float distance = along - (float)Math.Sqrt(r2 - miss2);
                if (distance > maxDistance || distance >= best) continue;
                best = distance;
                hitInfo = new RaycastHit { point = ray.origin + ray.direction * distance, collider = c };
            }
            return !(hitInfo.collider is null);
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            var found = new List<Collider>();
            foreach (Collider c in Host.Colliders())
                if (Vector3.Distance(c.transform.position, position) <= radius + c.radius) found.Add(c);
            return found.ToArray();
        }

        static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
        internal static void Reset() { contacts.Clear(); }

        // Moves rigidbodies by their velocity, then sends OnTriggerEnter to both objects of each
        // pair that starts to overlap when one of the two is a trigger.
        internal static void Step(float deltaTime)
        {
            foreach (Component c in Host.Components())
                if (c is Rigidbody body && body.owner.InScene() && body.owner.activeInHierarchy)
                    body.position = body.position + body.velocity * deltaTime;
            Collider[] colliders = Host.Colliders();
            var now = new HashSet<(Collider, Collider)>();
            var entered = new List<(Collider, Collider)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (ReferenceEquals(a.owner, b.owner) || !(a.isTrigger || b.isTrigger)) continue;
                    if (Vector3.Distance(a.transform.position, b.transform.position) > a.radius + b.radius) continue;
                    now.Add((a, b));
                    if (!contacts.Contains((a, b))) entered.Add((a, b));
                }
            contacts = now;
            foreach ((Collider a, Collider b) in entered)
            {
                Host.SendTrigger(a, b);
                Host.SendTrigger(b, a);
            }
        }
    }
}
