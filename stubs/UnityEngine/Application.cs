// Stand-in for the Unity engine (not Unity's code): scenes are not written and there is no store
// app here, so a load or a URL is only recorded.
namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName, openedURL;
        public static int loadedLevel = -1;

        public static void LoadLevel(string name) => loadedLevelName = name;

        public static void LoadLevel(int index) => loadedLevel = index;

        public static void OpenURL(string url) => openedURL = url;
    }
}
