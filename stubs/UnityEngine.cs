// Stand-in for the Unity engine: only what the project's scripts call, so that they build and run here.
// Engine is the stand-in's own: the host (example/, tests/) plays frames and clears the world with it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine.SceneManagement;

#pragma warning disable CS0660, CS0661

namespace UnityEngine;

public class Object
{
    internal bool destroyed;

    public virtual string name { get; set; }

    internal virtual bool dead => destroyed;

    static bool Dead(Object o) => ReferenceEquals(o, null) || o.dead;

    public static bool operator ==(Object a, Object b) => Dead(a) ? Dead(b) : ReferenceEquals(a, b);

    public static bool operator !=(Object a, Object b) => !(a == b);

    public static implicit operator bool(Object o) => !Dead(o);

    public static GameObject Instantiate(GameObject original) => original.Clone(null);

    public static void DestroyImmediate(GameObject obj)
    {
        foreach (Transform child in obj.transform.children.ToArray())
        {
            DestroyImmediate(child.gameObject);
        }
        obj.transform.SetParent(null);
        obj.destroyed = true;
        GameObject.live.Remove(obj);
    }

    public static void DontDestroyOnLoad(GameObject target) => target.kept = true;

    public static T FindObjectOfType<T>() where T : Object =>
        GameObject.live.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
}

public class GameObject : Object
{
    internal static readonly List<GameObject> live = new List<GameObject>();
    internal readonly List<Component> components = new List<Component>();
    internal bool kept;

    public GameObject(string name = "GameObject")
    {
        this.name = name;
        transform = AddComponent<Transform>();
        live.Add(this);
    }

    public Transform transform { get; }

    public bool activeSelf { get; private set; } = true;

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component => Attach(Activator.CreateInstance<T>());

    T Attach<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        if (activeSelf && component is MonoBehaviour behaviour)
        {
            behaviour.Activate();
        }
        return component;
    }

    /// <summary>
    /// Only this object's own behaviours get OnEnable or OnDisable, and children keep their state,
    /// unlike Unity, where deactivating a parent also disables its children's behaviours.
    /// </summary>
    public void SetActive(bool value)
    {
        if (activeSelf == value)
        {
            return;
        }
        activeSelf = value;
        foreach (MonoBehaviour behaviour in Behaviours())
        {
            if (value)
            {
                behaviour.Activate();
            }
            else if (behaviour.enabled)
            {
                behaviour.Call("OnDisable");
            }
        }
    }

    /// <summary>
    /// A method that no behaviour has is skipped silently, unlike Unity, whose default SendMessage
    /// logs an error when there is no receiver.
    /// </summary>
    public void SendMessage(string methodName)
    {
        foreach (MonoBehaviour behaviour in Behaviours())
        {
            behaviour.Call(methodName);
        }
    }

    internal MonoBehaviour[] Behaviours() => components.OfType<MonoBehaviour>().ToArray();

    internal GameObject Clone(Transform parent)
    {
        var copy = new GameObject(name) { activeSelf = activeSelf };
        copy.transform.SetParent(parent);
        foreach (Component component in components.Where(c => !(c is Transform)))
        {
            copy.Attach(component.Copy());
        }
        foreach (Transform child in transform.children)
        {
            child.gameObject.Clone(copy.transform);
        }
        return copy;
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }

    public Transform transform => gameObject.transform;

    public override string name { get => gameObject.name; set => gameObject.name = value; }

    internal override bool dead => gameObject.destroyed;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal virtual Component Copy() => (Component)MemberwiseClone();
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    bool awake, started;

    internal void Call(string method) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);

    internal void Activate()
    {
        if (!awake)
        {
            awake = true;
            Call("Awake");
        }
        if (enabled)
        {
            Call("OnEnable");
        }
    }

    internal void Frame()
    {
        if (!started)
        {
            started = true;
            Call("Start");
        }
        Call("Update");
    }

    internal override Component Copy()
    {
        var copy = (MonoBehaviour)base.Copy();
        copy.awake = copy.started = false;
        return copy;
    }
}

public class Transform : Component
{
    internal readonly List<Transform> children = new List<Transform>();
    Transform parentTransform;
    public Vector3 localScale = Vector3.one;

    public Transform parent { get => parentTransform; set => SetParent(value); }

    public int childCount => children.Count;

    public Transform GetChild(int index) => children[index];

    public void SetParent(Transform newParent)
    {
        parentTransform?.children.Remove(this);
        parentTransform = newParent;
        newParent?.children.Add(this);
    }
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 one => new Vector3(1, 1, 1);

    public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
}

public class ScriptableObject : Object { }

public class Material : Object { }

public class Sprite : Object { }

public class Renderer : Component
{
    public Material sharedMaterial { get; set; }
}

public class ContextMenuAttribute : Attribute
{
    public ContextMenuAttribute(string itemName) { }
}

public static class Resources
{
    public static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

    /// <summary>
    /// Reads only the assets dictionary the host fills, unlike Unity, which loads from Resources
    /// folders.
    /// </summary>
    public static T Load<T>(string path) where T : Object => assets.TryGetValue(path, out Object asset) ? asset as T : null;
}

public static class Mathf
{
    public static float LerpUnclamped(float a, float b, float t) => a + (b - a) * t;
}

public static class Random
{
    static readonly System.Random random = new System.Random();

    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Debug
{
    public static void LogError(object message) => Console.Error.WriteLine(message);
}

public static class Time
{
    public static float unscaledTime { get; internal set; }

    /// <summary>
    /// Always the fixed Engine.step of 1/32 s, unlike Unity, which measures each frame.
    /// </summary>
    public static float unscaledDeltaTime => Engine.step;
}

public static class Application
{
    /// <summary>
    /// The working directory, unlike Unity's per-application data folder.
    /// </summary>
    public static string persistentDataPath => ".";

    /// <summary>
    /// Prints the URL instead of opening it.
    /// </summary>
    public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

    /// <summary>
    /// Only sends OnApplicationQuit to every live object; the process goes on and nothing is
    /// destroyed, unlike Unity, where a built player exits.
    /// </summary>
    public static void Quit()
    {
        foreach (GameObject g in GameObject.live.ToArray())
        {
            g.SendMessage("OnApplicationQuit");
        }
    }
}

public static class JsonUtility
{
    static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

    public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);

    public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
}

public static class Engine
{
    public const float step = 1f / 32;

    /// <summary>
    /// Each frame advances Time by step, then runs Start once and Update on every live, active, enabled behaviour.
    /// </summary>
    public static void Play(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Time.unscaledTime += step;
            foreach (GameObject g in GameObject.live.ToArray())
            {
                foreach (MonoBehaviour behaviour in g.Behaviours())
                {
                    if (behaviour && g.activeSelf && behaviour.enabled)
                    {
                        behaviour.Frame();
                    }
                }
            }
        }
    }

    public static void Reset()
    {
        foreach (GameObject g in GameObject.live.ToArray())
        {
            Object.DestroyImmediate(g);
        }
        SceneManager.Reset();
    }
}
