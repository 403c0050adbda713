// Stand-in for the Unity engine (not Unity's code).
namespace UnityEngine
{
    public static class Mathf
    {
        /// <summary>From a to b by t, with t held between 0 and 1.</summary>
        public static float Lerp(float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0f, 1f);
    }
}
