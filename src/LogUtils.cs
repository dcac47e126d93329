/*
 * Routes error and exception logs through Debug and keeps a single DefaultLogAdapter listening.
 * Init clears the previous adapter first, so messages are not echoed twice.
 */
using System;
using LuaInterface;
using UnityEngine;

public static class LogUtils
{
    private static DefaultLogAdapter mAdapter;

    public static void Init(DefaultLogAdapter adapter)
    {
        mAdapter?.Clear();
        mAdapter = adapter;
        mAdapter.Init();
    }

    public static void LogError(string message)
    {
        Debug.LogError(message);
    }

    public static void LogException(Exception e)
    {
        Debug.LogException(e);
    }
}
