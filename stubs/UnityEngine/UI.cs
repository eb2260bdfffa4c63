// Plain stand-in for the Unity engine's UI and events (not the engine): Button, Text, Image, Slider,
// Scrollbar, UnityEvent and UnityAction, written for this project from what its scripts call.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        [NonSerialized] readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }

        // Listeners added during the call run from the next one, as in Unity.
        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) call();
        }

        // A listener on an object of the copied hierarchy moves to that object's copy.
        internal UnityEvent CopyWith(Dictionary<Object, Object> map)
        {
            var copy = new UnityEvent();
            foreach (UnityAction call in listeners)
                copy.listeners.Add(call.Target is Object target && map.TryGetValue(target, out Object moved)
                    ? (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), moved, call.Method)
                    : call);
            return copy;
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();
        public bool IsInteractable() { return interactable; }
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Image : MonoBehaviour
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class Slider : MonoBehaviour
    {
        float current;
        public float maxValue = 1f;
        public float value { get { return current; } set { current = Mathf.Clamp(value, 0f, maxValue); } }
    }

    public class Scrollbar : MonoBehaviour
    {
        float current, handleSize = 0.2f;
        public float value { get { return current; } set { current = Mathf.Clamp(value, 0f, 1f); } }
        public float size { get { return handleSize; } set { handleSize = Mathf.Clamp(value, 0f, 1f); } }
    }
}
