// Stand-in for the Unity engine (not Unity's code): there is no renderer; the material is only held.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public Material material = new Material();
    }
}
