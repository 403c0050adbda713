// Stand-in for the Unity engine (not Unity's code): a UI group's fade and input flags.
namespace UnityEngine
{
    public class CanvasGroup : Component
    {
        public float alpha = 1;
        public bool interactable = true, blocksRaycasts = true;
    }
}
