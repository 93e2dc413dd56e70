// A plain stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { Space }
    public record struct Vector3(float x, float y, float z);
    public struct Quaternion { public static Quaternion identity; }
    public struct Bounds { public Vector3 extents; }
    public record Collision2D(GameObject gameObject);
    public class Transform { public Vector3 position, localPosition; public Transform parent; }
    public static class Time { public static float deltaTime, timeScale = 1, time; }
    public static class Screen { public static int width = 800, height = 600; }
    public static class Debug { public static void Log(object message) => Console.Error.WriteLine(message); }
    /// <summary>
    /// Math.Clamp throws when min exceeds max, whereas Unity's Mathf.Clamp returns a value without
    /// throwing.
    /// </summary>
    public static class Mathf { public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max); }
    public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }

    public static class Input { public static Vector3 mousePosition; public static KeyCode? keyDown; public static bool GetKeyDown(KeyCode key) => keyDown == key; }

    public class GameObject
    {
        public static List<GameObject> scene = new();
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform = new();
        public List<Component> components = new();
        public float destroyAt = float.MaxValue;
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
        public GameObject(params Component[] added)
        {
            foreach (Component component in added) component.gameObject = this;
            components.AddRange(added);
        }

        public void SendMessage(string methodName, params object[] args)
        {
            foreach (Component component in components)
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, args);
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public static void Destroy(GameObject obj, float t = 0) => obj.destroyAt = Time.time + t;
        public static GameObject Instantiate(GameObject original, Transform parent) => Instantiate(original, parent.position, Quaternion.identity, parent);
        /// <summary>
        /// The clone gets no Awake or Start call in this stub, unlike Unity, which runs Awake on
        /// instantiation and Start before the clone's first Update.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent = null)
        {
            Component[] clones = original.components.ConvertAll(component => (Component)component.MemberwiseClone()).ToArray();
            GameObject copy = new(clones) { tag = original.tag, transform = new() { position = position, parent = parent } };
            GameObject.scene.Add(copy);
            return copy;
        }
    }

    public class MonoBehaviour : Component { }
    public class Renderer : Component { public Bounds bounds; }
    public class Collider2D : Component { public bool isTrigger; public Vector3 size = new(1, 1, 0); }

    public class Camera : Component
    {
        public static Camera main;
        public float orthographicSize = 10;
        /// <summary>
        /// Ignores the camera's position, unlike Unity.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p) => new((p.x * 2 - Screen.width) * orthographicSize / Screen.height, (p.y * 2 / Screen.height - 1) * orthographicSize, 0);
    }

    public class Rigidbody2D : Component
    {
        public bool isKinematic;
        public float speed;
        public void MovePosition(Vector3 position) => transform.position = position;
        public void Fall()
        {
            if (isKinematic) return;
            speed += 9.81f * Time.deltaTime;
            transform.position.y -= speed * Time.deltaTime;
            Collider2D box = GetComponent<Collider2D>();
            foreach (GameObject other in GameObject.scene.ToArray())
            {
                Collider2D collider = other.GetComponent<Collider2D>();
                Vector3 a = transform.position, b = other.transform.position;
                // An overlap is re-sent every frame instead of once on entry as in Unity, the
                // bodies pass through each other, and only the object that is hit gets the
                // message.
                if (collider == null || collider == box || Math.Abs(a.x - b.x) * 2 >= box.size.x + collider.size.x || Math.Abs(a.y - b.y) * 2 >= box.size.y + collider.size.y) continue;
                if (collider.isTrigger) other.SendMessage("OnTriggerEnter2D", box);
                else other.SendMessage("OnCollisionEnter2D", new Collision2D(gameObject));
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static List<Func<GameObject[]>> scenes = new();

        public static void LoadScene(int sceneBuildIndex)
        {
            GameObject.scene = new(scenes[sceneBuildIndex]());
            Send("Awake");
            Send("Start");
        }

        public static void Frame()
        {
            Time.deltaTime = 0.02f * Time.timeScale;
            if (Time.timeScale > 0)
            {
                Send("FixedUpdate");
                Send("Fall");
            }
            Send("Update");
            Send("OnGUI");
            Time.time += Time.deltaTime;
            GameObject.scene.RemoveAll(obj => obj.destroyAt <= Time.time);
            Input.keyDown = null;
        }

        static void Send(string methodName)
        {
            // Objects get these calls whatever their activeSelf, whereas Unity calls no Update or
            // FixedUpdate on inactive objects.
            foreach (GameObject obj in GameObject.scene.ToArray()) obj.SendMessage(methodName);
        }
    }
}
