/*
 * Sets up Bugly reporting on top of the default log adapter: Init picks debug mode from the build
 * type and registers AddLogInConsole, and Clear unregisters it.
 */
using UnityEngine;
using LuaInterface;

public class AIStudentLogAdapter : DefaultLogAdapter 
{
    public override void Init()
    {
        if (Debug.isDebugBuild){
            BuglyAgent.ConfigDebugMode(true);
        }
        else
        {
            BuglyAgent.ConfigDebugMode(false);
        }
        BuglyAgent.RegisterLogCallback(AddLogInConsole);
        BuglyAgent.EnableExceptionHandler();
    }

    public override void Clear()
    {
        BuglyAgent.UnregisterLogCallback(AddLogInConsole);
    }
}
