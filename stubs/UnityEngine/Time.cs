// Stand-in for the Unity engine (not Unity's code): Engine.Step sets deltaTime, scaled by timeScale.
namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1, deltaTime;
    }
}
