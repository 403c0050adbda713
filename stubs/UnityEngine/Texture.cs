// Stand-in for the Unity engine (not Unity's code): an asset, known only by its name.
namespace UnityEngine
{
    public class Texture : Object
    {
    }
}
