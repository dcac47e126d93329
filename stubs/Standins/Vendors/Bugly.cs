// Stand-in for the Bugly crash-reporting agent. It sends nothing anywhere: it keeps its settings and
// hands Unity's log messages (and, once enabled, unhandled exceptions) to the registered callbacks.
using System;
using UnityEngine;

public static class BuglyAgent
{
    private static Application.LogCallback mCallbacks;

    public static bool DebugMode { get; private set; }

    public static void ConfigDebugMode(bool enable)
    {
        DebugMode = enable;
    }

    public static void RegisterLogCallback(Application.LogCallback callback)
    {
        if (mCallbacks == null) Application.logMessageReceived += OnLogMessage;
        mCallbacks += callback;
    }

    public static void UnregisterLogCallback(Application.LogCallback callback)
    {
        mCallbacks -= callback;
        if (mCallbacks == null) Application.logMessageReceived -= OnLogMessage;
    }

    public static void EnableExceptionHandler()
    {
        AppDomain.CurrentDomain.UnhandledException -= OnUnhandledException;
        AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
    }

    private static void OnLogMessage(string condition, string stackTrace, LogType type)
    {
        mCallbacks?.Invoke(condition, stackTrace, type);
    }

    private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        var exception = e.ExceptionObject as Exception;
        mCallbacks?.Invoke(exception?.Message, exception?.StackTrace, LogType.Exception);
    }
}
