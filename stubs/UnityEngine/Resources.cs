// Stand-in for the Unity engine (not Unity's code): the scene's set-up registers the assets it
// has; art and prefabs are not written, so any other path loads a blank placeholder.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>Host's side: makes the object an asset under the path, out of the scene.</summary>
        public static void Register(string path, GameObject asset)
        {
            Engine.objects.Remove(asset);
            assets[path] = asset;
        }

        public static Object Load(string path)
        {
            if (assets.TryGetValue(path, out var asset)) return asset;
            var placeholder = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
            Engine.objects.Remove(placeholder);
            return placeholder;
        }

        public static void UnloadUnusedAssets()
        {
        }
    }
}
