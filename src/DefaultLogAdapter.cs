/*
 * Echoes Unity log messages to the console while registered. Init subscribes to
 * Application.logMessageReceived and Clear unsubscribes. Each message prints as "[Type] message",
 * and a stack trace is added only for exceptions.
 */
using System;
using UnityEngine;

namespace LuaInterface
{
    public class DefaultLogAdapter
    {
        public virtual void Init()
        {
            Application.logMessageReceived += AddLogInConsole;
        }

        public virtual void Clear()
        {
            Application.logMessageReceived -= AddLogInConsole;
        }

        public void AddLogInConsole(string condition, string stackTrace, LogType type)
        {
            Console.WriteLine("[" + type + "] " + condition);
            if (type == LogType.Exception && !string.IsNullOrEmpty(stackTrace))
                Console.WriteLine(stackTrace);
        }
    }
}
