// Stand-in for the hot-loaded lesson code the update server ships: its entry, the one
// Global.strMethodName names, logs one line.

namespace HotFix
{
    public static class Main
    {
        public static void Start()
        {
            UnityEngine.Debug.Log("HotFix entry started");
        }
    }
}
