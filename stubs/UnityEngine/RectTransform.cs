// Stand-in for the Unity engine (not Unity's code): a UI element's position.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }
}
