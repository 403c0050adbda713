// Stand-in for the Unity engine's UI (not Unity's code): nothing is drawn; the text is only held.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
