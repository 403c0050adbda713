// Stand-in for the Unity engine's UI (not Unity's code): clicks come through the scripts' public handlers.
namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
