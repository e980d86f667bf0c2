using UnityEngine;

/// <summary>
/// Instance is the scene's live T, made on a new GameObject when there is none. Once
/// applicationIsQuitting is set, Instance answers null, so nothing is made anew while the scene is
/// torn down.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _instance;

    public static bool applicationIsQuitting = false;

    public static T Instance
    {
        get
        {
            if (applicationIsQuitting)
            {
                return null;
            }

            if (_instance == null)
            {
                _instance = FindObjectOfType<T>();

                if (_instance == null)
                {
                    _instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
            }

            return _instance;
        }
    }
}
