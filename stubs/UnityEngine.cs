// A plain stand-in for the Unity engine: the members that src/ calls, and Engine, which runs the frames.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public override string ToString() => $"({x}, {y}, {z})";
}

public record struct Quaternion(float x, float y, float z)
{
    public static Quaternion Euler(float x, float y, float z) => new(x, y, z);
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
}

public static class PlayerPrefs
{
    /// <summary>
    /// Values live only in memory for this process, unlike Unity, which saves PlayerPrefs between
    /// sessions.
    /// </summary>
    static Dictionary<string, int> values = new();
    public static void SetInt(string key, int value) => values[key] = value;
    public static int GetInt(string key) => values.GetValueOrDefault(key);
}

public class Object
{
    public string name;

    /// <summary>
    /// Copies only the object's own components, not its child objects, unlike Unity, which clones
    /// the whole hierarchy.
    /// </summary>
    public static Object Instantiate(Object original, Vector3 position = default, Quaternion rotation = default)
    {
        var source = (GameObject)original;
        var clone = new GameObject(source.name + "(Clone)") { transform = { position = position, rotation = rotation } };
        source.components.ForEach(c => clone.Add((Component)c.MemberwiseClone()));
        return clone;
    }

    /// <summary>
    /// Removes the object and its descendants at once, unlike Unity, which destroys them after the
    /// current frame's updates.
    /// </summary>
    public static void Destroy(Object obj) => Engine.Scene.RemoveAll(g => Under(g.transform, (obj as GameObject)?.transform));

    static bool Under(Transform t, Transform root) => t != null && (t == root || Under(t.parent, root));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class Transform : Component
{
    /// <summary>
    /// position and localPosition are separate fields that never follow each other or the parent,
    /// unlike Unity.
    /// </summary>
    public Vector3 position, localPosition, localScale;
    public Quaternion rotation, localRotation;
    public Transform parent;

    public Transform root => parent == null ? this : parent.root;
    public Transform GetChild(int index) => Engine.Scene.Select(g => g.transform).Where(t => t.parent == this).ElementAt(index);
}

public class GameObject : Object
{
    public string tag;
    public Transform transform;
    internal List<Component> components = new();
    public bool activeSelf = true;

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        Engine.Scene.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;

    internal Component Add(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        Engine.Send(component, "Awake");
        return component;
    }

    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject FindGameObjectWithTag(string tag) => Engine.Scene.FirstOrDefault(g => g.activeSelf && g.tag == tag);
}

public class MonoBehaviour : Component
{
    internal string invoked;
    internal float due, rate;

    /// <summary>
    /// Keeps one pending method per behaviour, so a second call replaces the first; Unity runs
    /// several at once.
    /// </summary>
    public void InvokeRepeating(string methodName, float time, float repeatRate) => (invoked, due, rate) = (methodName, Engine.time + time, repeatRate);
}

public class RuntimeAnimatorController : Object { }

public class Animator : Component
{
    public RuntimeAnimatorController runtimeAnimatorController;
    public string state;
    public void Play(string stateName) => state = stateName;
}

public static class Resources
{
    public static Object Load(string path)
    {
        var file = System.AppContext.BaseDirectory + "Resources/" + path;
        if (!File.Exists(file + ".prefab"))
        {
            return File.Exists(file + ".controller") ? new RuntimeAnimatorController() : null;
        }
        var model = new GameObject(Path.GetFileName(path));
        Engine.Scene.Remove(model);
        return model.AddComponent<Animator>().gameObject;
    }
}

public static class Engine
{
    public static List<GameObject> Scene = new();
    internal static float time;
    static HashSet<MonoBehaviour> started = new();

    internal static void Send(object target, string message) => target.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(target, null);

    public static void Frame(float deltaTime)
    {
        var behaviours = Scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        foreach (var behaviour in behaviours)
        {
            if (started.Add(behaviour))
            {
                Send(behaviour, "Start");
            }
            Send(behaviour, "Update");
        }
        time += deltaTime;
        foreach (var behaviour in behaviours)
        {
            for (; behaviour.invoked != null && behaviour.due <= time; behaviour.due += behaviour.rate)
            {
                Send(behaviour, behaviour.invoked);
            }
        }
    }
}
