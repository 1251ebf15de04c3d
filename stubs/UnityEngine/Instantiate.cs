// Stand-in for the Unity engine: Instantiate, copying an object tree and its components' serialized fields
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            // This is a shallow member copy, so arrays and other reference fields stay shared with
            // the original. Unity copies them instead.
            if (source == null) { Object copy = original.CopyAsset(); copy.name = original.name + "(Clone)"; return copy; }

            var map = new Dictionary<object, object>();
            GameObject root = Build(source, map);
            foreach (var pair in map)
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            root.name = source.name + "(Clone)";
            if (position.HasValue) root.transform.position = position.Value;
            if (rotation.HasValue) root.transform.rotation = rotation.Value;
            Place(root);
            return (Object)map[original];
        }

        // Builds the copy as an asset first, so nothing wakes before every field is copied.
        static GameObject Build(GameObject g, Dictionary<object, object> map)
        {
            var copy = new GameObject(g.name, true) { tag = g.tag, layer = g.layer, active = g.active };
            map[g] = copy;
            map[g.transform] = copy.transform;
            Transform t = g.transform, ct = copy.transform;
            ct.localPosition = t.localPosition; ct.localRotation = t.localRotation; ct.localScale = t.localScale;
            foreach (Component c in g.components)
            {
                if (c is Transform || c.destroyed) continue;
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.go = copy;
                if (c is Behaviour b) ((Behaviour)cc).isEnabled = b.isEnabled;
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in t.children)
            {
                GameObject cg = Build(child.go, map);
                cg.transform.parentT = ct;
                ct.children.Add(cg.transform);
            }
            return copy;
        }

        // Puts a built tree into the scene and runs Awake/OnEnable where it is active.
        internal static void Place(GameObject root)
        {
            Register(root);
            if (root.activeInHierarchy) Engine.ActiveChanged(root, true);
        }
        static void Register(GameObject g)
        {
            g.asset = false;
            Engine.objects.Add(g);
            foreach (Component c in g.components) if (c is MonoBehaviour mb) Engine.behaviours.Add(mb);
            foreach (Transform child in g.transform.children) Register(child.go);
        }

        // Unity's rule: public or [SerializeField] fields of serializable types.
        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && (f.Attributes & FieldAttributes.NotSerialized) == 0 && Serializable(f.FieldType)
                        && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)))
                        yield return f;
        }

        internal static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(t)) return false;
            return t.IsDefined(typeof(SerializableAttribute), false) || (t.IsValueType && t.Namespace == "UnityEngine");
        }

        static void CopyFields(object from, object to, Dictionary<object, object> map, int depth = 0)
        {
            foreach (FieldInfo f in SerializedFields(from.GetType()))
                f.SetValue(to, CopyValue(f.GetValue(from), map, depth));
        }

        static object CopyValue(object v, Dictionary<object, object> map, int depth)
        {
            // A null value is kept as null. Unity's serializer gives a null field of a
            // serializable class a fresh instance in the copy.
            if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum) return v;
            if (v is Object o) return map.TryGetValue(o, out object mapped) ? mapped : o;
            if (v is Array a)
            {
                Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map, depth), i);
                return copy;
            }
            if (v is IList list)
            {
                var copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (object e in list) copy.Add(CopyValue(e, map, depth));
                return copy;
            }
            // Past this depth the same instance is shared with the original, whereas Unity stops
            // serializing at its depth limit.
            if (v.GetType().IsValueType || depth > 7) return v;
            object obj = Activator.CreateInstance(v.GetType(), true);
            CopyFields(v, obj, map, depth + 1);
            return obj;
        }
    }
}
