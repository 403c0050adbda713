using UnityEngine;

public class HornAlert : MonoBehaviour
{
    // Set by PauseResume while the game is paused.
    public static bool gamePaused;
}
