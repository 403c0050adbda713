// Stand-in for the Unity engine (not Unity's code): an object's position and its children.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        internal readonly List<Transform> children = new List<Transform>();

        public void SetParent(Transform parent) => parent.children.Add(this);

        public Transform GetChild(int index) => children[index];

        public Transform FindChild(string name) => children.Find(child => child.name == name);
    }
}
