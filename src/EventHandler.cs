using UnityEngine;

/// <summary>
/// On the Hud.
/// </summary>
public class EventHandler : MonoBehaviour
{
    // Stops the Hud's coroutines and its pending Invokes.
    public void StopEverything()
    {
        StopAllCoroutines();
        CancelInvoke();
    }
}
