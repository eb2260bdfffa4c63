// Plain stand-in for the Unity engine (not the engine): Animator, Animation, AudioSource,
// ParticleSystem, Camera, StateMachineBehaviour and Debug only record what the scripts ask of them;
// nothing is drawn or heard. Written for this project from what its scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        [NonSerialized] readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public string playedState { get; private set; }   // stand-in only: the state last played

        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && v is bool b && b; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) && v is int i ? i : 0; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public float GetFloat(string name) { return parameters.TryGetValue(name, out object v) && v is float f ? f : 0f; }
        public void Play(string stateName, int layer, float normalizedTime) { playedState = stateName; }
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
    }

    public class ParticleSystem : Component { }

    public class Camera : Behaviour
    {
        public float aspect;
        public static Camera main
        {
            get { GameObject tagged = Host.FindWithTag("MainCamera"); return tagged is null ? null : tagged.GetComponent<Camera>(); }
        }
    }

    // The host calls these as the animator would.
    public abstract class StateMachineBehaviour : Object
    {
        public virtual void OnStateMachineEnter(Animator animator, int stateMachinePathHash) { }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
    }
}
