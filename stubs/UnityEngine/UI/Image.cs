// Stand-in for the Unity engine's UI (not Unity's code): nothing is drawn; the sprite is only held.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}
