// Stand-in for UnityEngine.Object and the Inspector attributes: names, Unity's null rules for
// destroyed objects, and Destroy deferred to the end of the frame.
using System;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public Object() { }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static void Destroy(Object obj) { EngineLoop.DestroyLater(obj); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // A GameObject copy gets only the name, tag, position and rotation, with no other
            // components, children or layer; any other object comes back as a new default
            // instance, whereas Unity clones everything.
            if (original is GameObject go)
            {
                GameObject copy = new GameObject(go.name + "(Clone)");
                copy.tag = go.tag;
                copy.transform.position = position;
                copy.transform.rotation = rotation;
                return copy;
            }
            return (Object)Activator.CreateInstance(original.GetType());
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute { public RequireComponent(Type type) { } }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
