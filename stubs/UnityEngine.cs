// Stand-in for the Unity engine: a plain hierarchy, clock and frame loop. Not the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    internal bool destroyed;

    public static implicit operator bool(Object o) => o != null && !o.destroyed;

    public static void Destroy(Object o)
    {
        // Takes effect at once, whereas Unity defers destruction to the end of the frame.
        o.destroyed = true;
        (o as GameObject)?.children.ForEach(Destroy);
    }
}

public class GameObject : Object
{
    internal List<Component> components = new();
    internal List<GameObject> children = new();
    private GameObject parent;
    private bool active = true;
    public string name;

    public GameObject(string name, GameObject parent = null)
    {
        this.name = name;
        this.parent = parent;
        parent?.children.Add(this);
    }

    public bool activeInHierarchy => !destroyed && active && (parent == null || parent.activeInHierarchy);

    /// <summary>
    /// Only flips the flag; Unity also sends OnEnable or OnDisable to the behaviours.
    /// </summary>
    public void SetActive(bool value) => active = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T c = new T { gameObject = this };
        components.Add(c);
        // Sent even when the object is inactive, whereas Unity waits until it is activated.
        if (c is MonoBehaviour b) { b.Send("Awake"); b.Send("OnEnable"); }
        return c;
    }

    internal IEnumerable<T> Collect<T>(bool includeInactive) =>
        active || includeInactive ? components.OfType<T>().Concat(children.SelectMany(c => c.Collect<T>(includeInactive))) : new T[0];
}

public class Component : Object
{
    public GameObject gameObject;

    public T GetComponent<T>() where T : Component => (T)gameObject.components.Find(c => c is T);

    public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObject.Collect<T>(includeInactive).ToArray();
}

public class MonoBehaviour : Component
{
    private static List<MonoBehaviour> all = new();
    private List<KeyValuePair<float, string>> invokes = new();
    private bool on = true;

    public MonoBehaviour() => all.Add(this);

    public bool enabled
    {
        get => on;
        set { if (on != value) Send((on = value) ? "OnEnable" : "OnDisable"); }
    }

    public void Invoke(string methodName, float time) => invokes.Add(new(Time.time + time, methodName));

    public void CancelInvoke() => invokes.Clear();

    internal void Send(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

    internal static void Frame()
    {
        Application.isPlaying = true;
        foreach (MonoBehaviour b in all.ToArray())
        {
            foreach (KeyValuePair<float, string> c in b.invokes.ToArray()) if (c.Key <= Time.time && b.invokes.Remove(c)) b.Send(c.Value);
        }
        foreach (MonoBehaviour b in all.ToArray()) if (b.enabled && b.gameObject.activeInHierarchy) b.Send("Update");
    }
}

public class AudioSource : Component
{
    public bool loop;
    public bool isPlaying;
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}

public class ParticleSystem : Component
{
    private bool alive;
    public void Play() => alive = true;
    public void Stop() => alive = false;
    /// <summary>
    /// Ignores withChildren and turns false at Stop, whereas Unity stays alive while emitted
    /// particles remain.
    /// </summary>
    public bool IsAlive(bool withChildren) => alive;
}

public class Collider : Component { }

public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

public static class Application { public static bool isPlaying; }

public static class Mathf { public static float Max(float a, float b) => Math.Max(a, b); }

public static class Time
{
    public static float time;

    public static void Step(float seconds)
    {
        time += seconds;
        MonoBehaviour.Frame();
    }
}
