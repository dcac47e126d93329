// Stand-in for the Unity engine's Application and Debug: the build's version and folders, opening a
// URL (printed), quitting (raises quitting), and log messages handed to whoever listens.
using System;
using System.IO;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception,
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;
        public static event Action quitting;

        public static string version
        {
            // Always 1.0.0 in this stub, unlike Unity, which returns the version set in the
            // project's settings.
            get { return "1.0.0"; }
        }

        public static string persistentDataPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "PersistentData"); }
        }

        public static string streamingAssetsPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }

        public static void Quit()
        {
            // Only raises quitting here, unlike a Unity player, which also closes.
            quitting?.Invoke();
        }

        internal static void Log(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }
    }

    public static class Debug
    {
        public static bool isDebugBuild { get; set; } = true;

        public static void Log(object message)
        {
            Application.Log(message?.ToString(), "", LogType.Log);
        }

        public static void LogError(object message)
        {
            Application.Log(message?.ToString(), "", LogType.Error);
        }

        public static void LogException(Exception exception)
        {
            Application.Log(exception.GetType().Name + ": " + exception.Message, exception.StackTrace, LogType.Exception);
        }
    }
}
