// Stand-in for the Unity engine (not Unity's code): the base of every engine object, with only
// what the scripts call. A destroyed object compares equal to null, as in Unity.
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        internal virtual bool alive => !destroyed;

        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            obj.destroyed = true;
            if (obj is GameObject gameObject) Engine.objects.Remove(gameObject);
        }

        /// <summary>Copies a GameObject with its components into the scene.</summary>
        public static Object Instantiate(Object original) => ((GameObject)original).Copy();

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();

        static bool Live(Object obj) => !(obj is null) && obj.alive;

        public static implicit operator bool(Object obj) => Live(obj);
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || !Live(a) && !Live(b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
    }
}
