// Stand-in for the Unity engine's UI (not Unity's code).
namespace UnityEngine.UI
{
    public class Toggle : Behaviour
    {
        public bool isOn;
    }
}
