/*
 * Drives the launcher from a console. A background thread queues each typed line, trimmed. Until
 * Application.quitting fires, the main loop runs one engine frame and reprints the active panels'
 * texts and slider values when they differ from the last print. It then applies the queued
 * commands and sleeps about 15 ms. Commands are taken only between frames on the main thread, so
 * panel code is never touched from the reading thread.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part and no more. It builds the launcher scene, runs frames until
/// Application.Quit, prints the active panels' texts when they change, and takes typed commands:
/// a button field name (mConfirm, mCancel, mUpdateBtn, mExitBtn), `policy service`,
/// `policy private`, or `quit`.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        // The first argument, when given, replaces the local policy server address.
        var policyBaseUrl = args.Length > 0 ? args[0] : "http://127.0.0.1:8000/policy/";

        var quit = false;
        // Quitting only sets this flag, so any commands still queued in the current frame run
        // before the loop ends.
        Application.quitting += () => quit = true;
        var commands = new ConcurrentQueue<string>();
        // The thread is a background one, so a ReadLine still waiting for input does not keep the
        // process alive after the loop ends.
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) commands.Enqueue(line.Trim());
        }) { IsBackground = true }.Start();

        var panels = LauncherScene.Build(policyBaseUrl);
        var shown = "";
        while (!quit)
        {
            Engine.Frame();

            var now = Describe(panels);
            if (now != shown) Console.WriteLine(now);
            shown = now;

            while (commands.TryDequeue(out var command))
            {
                if (command == "quit") Application.Quit();
                else if (command == "policy service") ((PolicyPanel)panels[3]).Show(PolicyPanel.Type.Service);
                else if (command == "policy private") ((PolicyPanel)panels[3]).Show(PolicyPanel.Type.Private);
                else if (!LauncherScene.Click(panels, command)) Console.WriteLine("No active button " + command);
            }
            Thread.Sleep(15);
        }
    }

    private static string Describe(BaseLancherUI[] panels)
    {
        var text = new StringBuilder();
        foreach (var panel in panels.Where(p => p.gameObject.activeSelf))
        {
            text.AppendLine("== " + panel.GetType().Name);
            // DeclaredOnly keeps the panel class's own widget fields and skips those of
            // BaseLancherUI.
            foreach (var field in panel.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                var value = field.GetValue(panel);
                // Empty texts are left out, but a slider always prints, with two decimals, so 0.5
                // shows as 0.50.
                if (value is Text widget && !string.IsNullOrEmpty(widget.text)) text.AppendLine("   " + field.Name + ": " + widget.text);
                if (value is Slider slider) text.AppendLine("   " + field.Name + ": " + slider.value.ToString("0.00"));
            }
        }
        return text.ToString();
    }
}
