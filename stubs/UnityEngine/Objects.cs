// Stand-in for Unity's object model (Unity is not here and is not rebuilt): game objects with
// their components, the transform, behaviours with Invoke and coroutines, and the plain
// components that keep their state for the scripts (renderers, animator, audio, rigidbody).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Register(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }

        public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

        /// <summary>Shows or hides the object; a change is printed, as the screen would show it.</summary>
        public void SetActive(bool value)
        {
            if (value != activeSelf)
                Debug.Log(name + (value ? " shown" : " hidden"));
            activeSelf = value;
        }

        public static GameObject Find(string name)
        {
            return Engine.Objects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = new Vector3((eulerAngles.x + xAngle) % 360f, (eulerAngles.y + yAngle) % 360f, (eulerAngles.z + zAngle) % 360f);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(time, () => Engine.Call(this, methodName, true));
        }

        /// <summary>
        /// The first step runs at once, as in Unity, but nothing is returned here, where Unity
        /// returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) { Engine.Step(routine); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Sprite { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, int> parameters = new Dictionary<string, int>();
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public int GetInteger(string name) { return parameters.TryGetValue(name, out int value) ? value : 0; }
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// No sound plays: isPlaying stays true until Stop, unlike Unity, where it turns false when
        /// the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    /// <summary>Nothing simulates the dice box here, so a body always rests.</summary>
    public class Rigidbody : Component
    {
        public bool IsSleeping() { return true; }
    }

    /// <summary>An orthographic 2D camera: a screen point stands for the world point under it.</summary>
    public class Camera : Component
    {
        public float aspect;

        public static Camera main
        {
            get { return Engine.Objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        public Ray ScreenPointToRay(Vector3 position) { return new Ray(new Vector3(position.x, position.y, -10f), new Vector3(0f, 0f, 1f)); }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Rigidbody rigidbody { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>Hits the first rigidbody whose object stands within half a unit of the ray.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            foreach (var body in Engine.Objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null))
            {
                // No collider is needed and the ray's direction is ignored, unlike Unity, which
                // casts against colliders along the ray.
                if (((Vector2)body.transform.position - (Vector2)ray.origin).magnitude <= 0.5f)
                {
                    hitInfo.rigidbody = body;
                    return true;
                }
            }
            return false;
        }
    }
}
