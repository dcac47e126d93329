/*
 * End-to-end harness for the launcher: LocalServer picks a free loopback port, serves whatever
 * text a test puts in Files from a background thread, and records each requested path.
 * Game.Prepare resets the engine, wipes persistent data unless asked to keep it, and writes a
 * gameconfig.json whose updateUrl names the server's version.json; Launch then builds the scene.
 * RunUntil and RunFor step Engine.Frame, and Logged and Launched search the messages caught from
 * Application.logMessageReceived. The engine and mLogs are static, so tests running at once would
 * mix their frames and logs, which is why the assembly turns parallel tests off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A local HTTP listener serving the texts a test puts in Files; any other path is a 404.
/// </summary>
public sealed class LocalServer : IDisposable
{
    private readonly HttpListener mListener = new HttpListener();
    private readonly List<string> mRequests = new List<string>();

    public LocalServer()
    {
        // Binding port 0 lets the OS pick a free port; it is released at once so the HttpListener
        // can claim it for Url.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        mListener.Prefixes.Add(Url);
        mListener.Start();
        // A background thread does not keep the test process alive at the end of the run.
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public string Url { get; }
    public Dictionary<string, string> Files { get; } = new Dictionary<string, string>();

    public int Requests(string path)
    {
        // Counts exact path matches, 404s included, since every request is recorded before the
        // lookup.
        lock (mRequests) return mRequests.FindAll(p => p == path).Count;
    }

    /// <summary>
    /// Version info naming these store and hotfix versions, the hotfix's resource list at hotfix/resources.json.
    /// </summary>
    public void SetVersions(string release, int launchType, string hotfix)
    {
        Files["version.json"] = JsonMapper.ToJson(new Dictionary<string, UpdateData>
        {
            ["release"] = new UpdateData { version = release, launchType = launchType, setupUrl = Url + "setup/新版", dec = "修复问题" },
            ["hotfix"] = new UpdateData { version = hotfix, resourceUrl = Url + "hotfix/resources.json" },
        });
    }

    private void Serve()
    {
        while (true)
        {
            HttpListenerContext context;
            try
            {
                context = mListener.GetContext();
            }
            catch (Exception)
            {
                // GetContext throws once Dispose closes the listener, which ends this loop.
                return;
            }
            var path = context.Request.Url.AbsolutePath.TrimStart('/');
            lock (mRequests) mRequests.Add(path);
            string body;
            lock (Files) Files.TryGetValue(path, out body);
            // A path not in Files, such as a removed resource list, gets a 404 with an empty body.
            context.Response.StatusCode = body == null ? 404 : 200;
            context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(body ?? ""));
            context.Response.Close();
        }
    }

    public void Dispose()
    {
        mListener.Close();
    }
}

/// <summary>
/// Starts the launcher scene against a server and runs the engine's frames.
/// </summary>
public static class Game
{
    private static readonly List<string> mLogs = new List<string>();

    static Game()
    {
        Application.logMessageReceived += (condition, stackTrace, type) =>
        {
            // The handler is added once per process, so messages pile up across tests until
            // Prepare clears them.
            lock (mLogs) mLogs.Add(condition);
        };
    }

    /// <summary>
    /// A new scene whose settings point at the server; persistent data starts empty unless kept.
    /// </summary>
    public static BaseLancherUI[] Launch(string serverUrl, bool keepData = false)
    {
        Prepare(serverUrl, keepData);
        return LauncherScene.Build(serverUrl + "policy/");
    }

    public static void Prepare(string serverUrl, bool keepData = false)
    {
        // Destroys the previous scene's behaviours and drops its coroutines, so an earlier launch
        // gets no more frames.
        Engine.Reset();
        if (!keepData) PathUtils.DirectoryDelete(PathUtils.PersistentDataPath, true);
        Directory.CreateDirectory(PathUtils.PersistentDataPath);
        File.WriteAllText(PathUtils.CombinePath(PathUtils.PersistentDataPath, "gameconfig.json"), "{\"updateUrl\": \"" + serverUrl + "version.json\"}");
        lock (mLogs) mLogs.Clear();
    }

    public static void RunUntil(Func<bool> done)
    {
        // Past 30 seconds the assertion fails the test with "timed out" instead of letting it
        // hang.
        var deadline = DateTime.Now.AddSeconds(30);
        while (!done())
        {
            Assert.True(DateTime.Now < deadline, "timed out");
            Engine.Frame();
            // The pause lets the HTTP tasks, which run off this thread, finish between frames.
            Thread.Sleep(5);
        }
    }

    /// <summary>
    /// Runs frames for a while, for checking that nothing more happens.
    /// </summary>
    public static void RunFor(int milliseconds)
    {
        var end = DateTime.Now.AddMilliseconds(milliseconds);
        RunUntil(() => DateTime.Now > end);
    }

    public static bool Logged(string text)
    {
        lock (mLogs) return mLogs.Exists(log => log != null && log.Contains(text));
    }

    public static bool Launched()
    {
        return Logged("HotFix entry started");
    }

    public static T Field<T>(object panel, string name)
    {
        // GetField gives null for a name the type lacks, so a wrong name ends in a
        // NullReferenceException.
        return (T)panel.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(panel);
    }

    public static string Text(object panel, string name)
    {
        return Field<Text>(panel, name).text;
    }
}
