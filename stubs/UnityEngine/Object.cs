// Stand-in for the Unity engine: what the scripts and the start call, with a frame loop and circle contacts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Removes the object from the list at once, unlike Unity, where Destroy takes effect only
    /// after the current frame's updates.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.objects.Remove(obj);

    public static GameObject Instantiate(GameObject original, Transform parent)
    {
        // The clone here is always active and gets no children, unlike Unity, which copies the
        // original's active state and its child objects.
        var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
        copy.transform.parent = parent;
        copy.transform.localPosition = original.transform.localPosition;
        copy.components.AddRange(original.components.Select(c => (Component)c.MemberwiseClone()));
        copy.components.ForEach(c => c.gameObject = copy);
        return copy;
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class GameObject : Object
{
    public string name, tag;
    public bool activeSelf = true;
    public readonly List<Component> components = new();
    public readonly Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        Engine.objects.Add(this);
    }

    public bool activeInHierarchy => activeSelf && transform.parent?.gameObject.activeInHierarchy != false;
    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string tag) => this.tag == tag;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => Engine.objects.Find(g => g.name == name && g.activeInHierarchy);

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Transform : Component
{
    public Transform parent;
    public Vector3 localPosition, eulerAngles;

    public Vector3 position
    {
        get => parent == null ? localPosition : parent.position + localPosition;
        set => localPosition = parent == null ? value : value - parent.position;
    }

    public void Rotate(Vector3 axis, float angle) => eulerAngles += axis * angle;
}

public static class Engine
{
    public static readonly List<GameObject> objects = new();
    static readonly HashSet<(Collider2D, Collider2D)> touching = new();
    static readonly HashSet<MonoBehaviour> started = new();

    // One frame of the active objects' scripts: Start once, FixedUpdate, contacts, Update.
    public static void Frame(float seconds)
    {
        // FixedUpdate runs once per frame here with a step scaled by timeScale, so it still runs
        // at timeScale 0. In Unity, fixedDeltaTime is not scaled and FixedUpdate stops while time
        // is paused.
        Time.deltaTime = Time.fixedDeltaTime = seconds * Time.timeScale;
        var live = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToList();
        var scripts = live.OfType<MonoBehaviour>().ToList();
        foreach (var script in scripts) if (started.Add(script)) Call(script, "Start");
        foreach (var script in scripts) Call(script, "FixedUpdate");
        Contacts(live.OfType<Collider2D>().ToList());
        foreach (var script in scripts) Call(script, "Update");
        Input.last = new(Input.held);
    }

    static void Call(object script, string method, params object[] args) =>
        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);

    // Two colliders touch once when they begin to overlap, until they part.
    static void Contacts(List<Collider2D> colliders)
    {
        // Any two colliders can touch here, unlike Unity, where at least one of them needs a
        // Rigidbody2D.
        for (int i = 0; i < colliders.Count; i++)
            for (int j = i + 1; j < colliders.Count; j++)
            {
                var (a, b) = (colliders[i], colliders[j]);
                Vector2 apart = a.transform.position - b.transform.position;
                if (apart.magnitude >= a.radius + b.radius) touching.Remove((a, b));
                else if (touching.Add((a, b)))
                {
                    Touch(a, b);
                    Touch(b, a);
                }
            }
    }

    // Sent to the collider's object and on to its parents.
    static void Touch(Collider2D self, Collider2D other)
    {
        for (var t = self.transform; t != null; t = t.parent)
            foreach (var script in t.gameObject.components.OfType<MonoBehaviour>())
                if (self.isTrigger || other.isTrigger) Call(script, "OnTriggerEnter2D", other);
                else Call(script, "OnCollisionEnter2D", new Collision2D { gameObject = other.gameObject });
    }
}

public static class Time
{
    public static float deltaTime, fixedDeltaTime, timeScale = 1;
}

public enum KeyCode { Space, Escape }

// The host sets the keys held and the axes for each frame.
public static class Input
{
    public static readonly HashSet<KeyCode> held = new();
    internal static HashSet<KeyCode> last = new();
    public static readonly Dictionary<string, float> axes = new();

    public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !last.Contains(key);
    public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && last.Contains(key);
    public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Application
{
    public static event Action quitting;
    public static void Quit() => quitting?.Invoke();
}

public struct Vector2(float x, float y)
{
    public float x = x, y = y;
    public float magnitude => MathF.Sqrt(x * x + y * y);
    public Vector2 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : default;
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
    public static Vector3 right => new(1, 0, 0);
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}

public static class Mathf
{
    public static int FloorToInt(float f) => (int)MathF.Floor(f);
}

public class Animator : Component
{
    public readonly Dictionary<string, object> parameters = new();
    public void SetBool(string name, bool value) => parameters[name] = value;
    public void SetInteger(string name, int value) => parameters[name] = value;
}

public class AudioSource : Component
{
    public bool paused;
    public void Pause() => paused = true;
    public void UnPause() => paused = false;
}

public class Rigidbody2D : Component
{
    public Vector2 position => transform.position;
    /// <summary>
    /// The move takes effect at once, unlike Unity, where MovePosition moves the body during the
    /// next physics step.
    /// </summary>
    public void MovePosition(Vector2 position) => transform.position = position;
}

public class Collider2D : Component
{
    public float radius = 0.5f;
    public bool isTrigger;
}

public class Collision2D
{
    public GameObject gameObject;
}
