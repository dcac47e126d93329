/*
 * Checks the log adapter installed through LogUtils.Init. Errors, exceptions and Debug.Log output
 * reach standard output with a bracketed level prefix until the adapter is cleared. The agent's
 * debug mode matches Debug.isDebugBuild at the time of Init.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LogAdapterTests
{
    [Fact]
    public void Logs_ReachTheConsoleThroughTheAgent_UntilClear()
    {
        var console = Console.Out;
        var output = new StringWriter();
        // Standard output is captured because that is where the messages are expected, and the
        // finally block restores it even if a call throws.
        Console.SetOut(output);
        try
        {
            var adapter = new AIStudentLogAdapter();
            LogUtils.Init(adapter);
            LogUtils.LogError("first error");
            LogUtils.LogException(new InvalidOperationException("first exception"));
            Debug.Log("first log");

            // Once Clear runs, later errors must no longer reach the console.
            adapter.Clear();
            LogUtils.LogError("after clear");
        }
        finally
        {
            Console.SetOut(console);
        }

        var text = output.ToString();
        Assert.Contains("[Error] first error", text);
        Assert.Contains("[Exception] InvalidOperationException: first exception", text);
        Assert.Contains("[Log] first log", text);
        Assert.DoesNotContain("after clear", text);
    }

    [Fact]
    public void DebugMode_FollowsTheBuildType()
    {
        try
        {
            Debug.isDebugBuild = false;
            LogUtils.Init(new AIStudentLogAdapter());
            Assert.False(BuglyAgent.DebugMode);

            Debug.isDebugBuild = true;
            LogUtils.Init(new AIStudentLogAdapter());
            Assert.True(BuglyAgent.DebugMode);
        }
        finally
        {
            // Resetting to true keeps later tests on a debug build whatever happened above.
            Debug.isDebugBuild = true;
        }
    }
}
