/*
 * Gives each MonoBehaviour subclass one lazily created instance, made on a new GameObject at first
 * access.
 */
using UnityEngine;

public class SingletonMono<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T mSingleton;

    public static T Singleton
    {
        get
        {
            if (mSingleton == null)
                mSingleton = new GameObject().AddComponent<T>();
            return mSingleton;
        }
    }
}
