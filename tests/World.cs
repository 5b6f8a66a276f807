/*
 * Shared base of the tests. The constructor destroys every live object, clears scene state and
 * deletes save.json. The helpers build components and labels, capture output and make reflective
 * calls. Parallel runs are off because the engine's object list, clock and singletons are static.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty world with no save file.
/// </summary>
public abstract class World
{
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    protected World()
    {
        Engine.Reset();
        File.Delete("save.json");
    }

    /// <summary>
    /// Adds T as a scene holds it: its fields are set before Awake and OnEnable run.
    /// </summary>
    protected static T Make<T>(Action<T> setup) where T : Component
    {
        var go = new GameObject(typeof(T).Name);
        // Inactive first, so AddComponent does not run Awake and OnEnable at once.
        go.SetActive(false);
        T component = go.AddComponent<T>();
        setup(component);
        go.SetActive(true);
        return component;
    }

    protected static Text Label(string text = null)
    {
        Text label = new GameObject("Label").AddComponent<Text>();
        label.text = text;
        return label;
    }

    protected static string Output(Action action)
    {
        var writer = new StringWriter();
        TextWriter output = Console.Out, error = Console.Error;
        Console.SetOut(writer);
        // Both streams go to one writer, so Debug.LogError text is captured too; finally restores
        // them even when the action throws.
        Console.SetError(writer);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(output);
            Console.SetError(error);
        }
        return writer.ToString();
    }

    /// <summary>
    /// Finds a public or private instance method by name and calls it with no arguments.
    /// </summary>
    protected static void Press(object target, string method) => target.GetType().GetMethod(method, Members).Invoke(target, null);

    protected static T Field<T>(object target, string name) => (T)target.GetType().GetField(name, Members).GetValue(target);
}
