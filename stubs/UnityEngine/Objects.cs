// A stand-in for the Unity engine, not the engine: game objects, their components and the messages sent to them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public Transform transform;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        /// <summary>
        /// Awake and OnEnable are never sent here; Unity sends both as soon as the component is
        /// added.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Calls the method of that name, private too, on each script that has one.
        public void SendMessage(string method, object argument = null)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToArray())
            {
                var found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                found?.Invoke(script, found.GetParameters().Length == 0 ? null : new[] { argument });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(routine);
    }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);

        // Turns the forward (+z) axis toward the target, keeping up upward.
        public void LookAt(Transform target)
        {
            float dx = target.position.x - position.x, dy = target.position.y - position.y, dz = target.position.z - position.z;
            if (dx == 0 && dy == 0 && dz == 0) return;
            float yaw = MathF.Atan2(dx, dz), pitch = -MathF.Atan2(dy, MathF.Sqrt(dx * dx + dz * dz));
            rotation = Quaternion.Euler(pitch * 180 / MathF.PI, yaw * 180 / MathF.PI, 0);
        }
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        Vector3 velocity, force;

        public void AddForce(float x, float y, float z) => force = force + new Vector3(x, y, z);

        // The physics step: mass 1, so the force is the acceleration.
        internal void Step()
        {
            if (useGravity) force.y -= 9.81f;
            float dt = Time.deltaTime;
            velocity = velocity + new Vector3(force.x * dt, force.y * dt, force.z * dt);
            transform.position = transform.position + new Vector3(velocity.x * dt, velocity.y * dt, velocity.z * dt);
            force = new Vector3(0, 0, 0);
        }
    }

    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject;
    }

    // A named blank placeholder: no audio data.
    public class AudioClip
    {
        public string name;
    }

    // The stand-in's loudspeaker prints each clip it plays.
    public class AudioSource : Component
    {
        public AudioClip clip;
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound " + gameObject.name + " " + clip.name);
        public void Play() => PlayOneShot(clip);
    }

    public class Animator : Component
    {
        // The event at the end of the clip that a trigger starts: the method it calls on this object.
        public Dictionary<string, string> clipEndEvent = new Dictionary<string, string>();

        /// <summary>
        /// Here the clip's end method is called at once, in the same frame. In Unity the animator
        /// plays the clip first and the event fires when playback reaches it.
        /// </summary>
        public void SetTrigger(string name)
        {
            if (clipEndEvent.TryGetValue(name, out var method)) gameObject.SendMessage(method);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool ended;
        public static void Quit() => ended = true;
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
        public Action onClick;
    }
}
