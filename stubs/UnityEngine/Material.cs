// Stand-in for the Unity engine (not Unity's code): there is no renderer; the texture is only held.
namespace UnityEngine
{
    public class Material : Object
    {
        public Texture mainTexture;
    }
}
