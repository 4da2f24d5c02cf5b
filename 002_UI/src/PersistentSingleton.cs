using UnityEngine;

/// <summary>
/// Base of the game's managers that a scene or the root prefab would hold in Unity: when none is
/// set, Instance makes one on a GameObject named after the class that lives across scenes.
/// </summary>
public abstract class PersistentSingleton<T> : MonoBehaviour where T : PersistentSingleton<T>
{
    protected static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                var go = new GameObject(typeof(T).Name);
                DontDestroyOnLoad(go);
                instance = go.AddComponent<T>();
            }
            return instance;
        }
    }
}
