// Stand-in for the Unity engine (not Unity's code): there is no renderer; a camera is only found.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
    }
}
