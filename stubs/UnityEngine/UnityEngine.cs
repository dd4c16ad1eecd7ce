// Stand-in for the Unity engine: what the game's scripts use, its scene, frame loop and 2D trigger physics.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)");
        copy.transform.position = position;
        // The components are shallow MemberwiseClone copies, so their fields still point at the
        // original's referenced objects, unlike Unity, which remaps references inside the cloned
        // hierarchy. The rotation argument is also ignored here.
        foreach (var component in original.components) copy.Add((Component)component.MemberwiseClone());
        return copy;
    }

    /// <summary>
    /// The object leaves the list at once, whereas Unity delays destruction until after the current
    /// update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.objects.Remove(obj);
}

public static class Engine
{
    public static List<GameObject> objects = new();
    public static string scene, nextScene;
    static HashSet<MonoBehaviour> started = new();
    static HashSet<(Collider2D, Collider2D)> touching = new();

    public static void Frame()
    {
        if (nextScene != null)
        {
            objects.Clear();
            SceneManager.scenes[scene = nextScene]();
            nextScene = null;
        }
        var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>();
        Call(behaviours.Where(started.Add), "Start");
        Call(behaviours, "FixedUpdate");
        foreach (var o in objects)
            if (o.GetComponent<Rigidbody2D>() is { } body) o.transform.position += body.velocity * 0.02f;
        var colliders = objects.SelectMany(o => o.components).OfType<Collider2D>().ToList();
        // Any two overlapping colliders on different objects fire OnTriggerEnter2D, each toward
        // the other, without the trigger flag or body that Unity requires, and with no collision
        // response.
        var now = (from a in colliders from b in colliders where a.gameObject != b.gameObject && Overlap(a, b) select (a, b)).ToHashSet();
        foreach (var (a, b) in now.Except(touching)) Call(a.gameObject.components.OfType<MonoBehaviour>(), "OnTriggerEnter2D", b);
        touching = now;
        Call(behaviours, "Update");
    }

    static void Call(IEnumerable<MonoBehaviour> behaviours, string method, params object[] args)
    {
        foreach (var b in behaviours.ToList())
            b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(b, args);
    }

    static bool Overlap(Collider2D a, Collider2D b)
    {
        Vector3 p = a.gameObject.transform.position + a.offset, q = b.gameObject.transform.position + b.offset;
        return Math.Abs(p.x - q.x) < (a.size.x + b.size.x) / 2 && Math.Abs(p.y - q.y) < (a.size.y + b.size.y) / 2;
    }
}

public class GameObject : Object
{
    public string name;
    public Transform transform = new();
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        Engine.objects.Add(this);
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T Add<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
}

public class Component : Object
{
    public GameObject gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
    public void Translate(Vector3 translation) => position += translation;
}

public class Behaviour : Component { public bool enabled = true; }
public class MonoBehaviour : Behaviour { }
public class SpriteRenderer : Behaviour { }
public class Rigidbody2D : Component { public Vector2 velocity; }
public class Collider2D : Component { public Vector2 offset, size; }

public class Animator : Behaviour
{
    Dictionary<string, float> floats = new();
    public void SetFloat(string name, float value) => floats[name] = value;
    public float GetFloat(string name) => floats[name];
}

public struct Quaternion { }

public record struct Vector2(float x, float y)
{
    public float magnitude => MathF.Sqrt(x * x + y * y);
    public Vector2 normalized => magnitude == 0 ? this : this * (1 / magnitude);
    public static Vector2 operator *(Vector2 v, float d) => new(v.x * d, v.y * d);
}

public record struct Vector3(float x, float y, float z = 0)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y);
}

public static class Random
{
    static System.Random random = new();
    public static int Range(int min, int max) => random.Next(min, max);
    public static float Range(float min, float max) => min + random.Next(16777217) / 16777216f * (max - min);
}

public static class Input
{
    public static Dictionary<string, float> axes = new();
    /// <summary>
    /// An undefined axis gives 0 in this stub, unlike Unity, which throws.
    /// </summary>
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Application
{
    public static bool hasQuit;
    public static void Quit() => hasQuit = true;
}

public class UnityEvent
{
    Action listeners;
    public void AddListener(Action call) => listeners += call;
    public void Invoke() => listeners?.Invoke();
}
