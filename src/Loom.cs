using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs actions queued from other threads on the main thread, in its Update.
/// </summary>
public class Loom : MonoBehaviour
{
    private static Loom mInstance;
    private static readonly List<Action> mActions = new List<Action>();

    public static void Initialize()
    {
        if (mInstance == null)
            mInstance = new GameObject().AddComponent<Loom>();
    }

    public static void QueueOnMainThread(Action action)
    {
        lock (mActions)
        {
            mActions.Add(action);
        }
    }

    void Update()
    {
        Action[] actions;
        lock (mActions)
        {
            actions = mActions.ToArray();
            mActions.Clear();
        }
        foreach (var action in actions) action();
    }
}
