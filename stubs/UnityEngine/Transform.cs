// Plain stand-in for the Unity engine (not the engine): Transform, RectTransform and Rect, a parent
// and child hierarchy whose children move with their parent, written for this project from what its
// scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        Vector3 localPos;
        Quaternion localRot = Quaternion.identity;
        Vector3 localScl = Vector3.one;
        [NonSerialized] Transform parentTransform;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            get { return parentTransform is null ? localPos : parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPos) + parentTransform.position; }
            set { localPos = parentTransform is null ? value : Vector3.Divide(Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position), parentTransform.lossyScale); }
        }

        public Quaternion rotation
        {
            get { return parentTransform is null ? localRot : parentTransform.rotation * localRot; }
            set { localRot = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Vector3 localScale { get { return localScl; } set { localScl = value; } }
        /// <summary>
        /// lossyScale is internal here, while Unity exposes it publicly as read-only.
        /// </summary>
        internal Vector3 lossyScale { get { return parentTransform is null ? localScl : Vector3.Scale(parentTransform.lossyScale, localScl); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }

        // Keeps the world pose, as Unity's SetParent does by default.
        public void SetParent(Transform newParent)
        {
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            Link(newParent);
            position = pos;
            rotation = rot;
            localScl = newParent is null ? scale : Vector3.Divide(scale, newParent.lossyScale);
        }

        public void Translate(Vector3 translation) { position = position + rotation * translation; }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
        public void Rotate(float xAngle, float yAngle, float zAngle) { localRot = localRot * Quaternion.Euler(xAngle, yAngle, zAngle); }

        internal void Link(Transform newParent)
        {
            if (!(parentTransform is null)) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (!(newParent is null)) newParent.children.Add(this);
        }

        // A RectTransform added to an object takes the place of its Transform.
        internal void Replace(Transform old)
        {
            localPos = old.localPos;
            localRot = old.localRot;
            localScl = old.localScl;
            Link(old.parentTransform);
            old.Link(null);
            foreach (Transform child in old.children.ToArray()) child.Link(this);
        }
    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// rect is a writable field here; in Unity RectTransform.rect is a read-only property
        /// derived from the anchors and size.
        /// </summary>
        public Rect rect;
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }
}
