using UnityEngine;

/// <summary>
/// Instance is the live T in the scene, or a new GameObject named after T with a T on it.
/// </summary>
public class SingeltonBase<T> : MonoBehaviour where T : MonoBehaviour, new()
{
    public static T Instance
    {
        get { return FindObjectOfType<T>() ?? new GameObject(typeof(T).Name).AddComponent<T>(); }
    }
}
