// Stand-in for the Unity engine: prefabs as plain text files in Resources, built into an object tree
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    // A prefab file, one entry a line ('#' starts a comment):
    //   ShopItemView                 a component on the root; the lines below set its fields
    //   price = 100                  a value: number, true/false, enum name, text, or "1,2,3" for a vector or colour
    //   icons = 3                    an array or list field: its length
    //   ids = [1, 2, 3]              an array or list field: its elements
    //   nameLabel.text = Sword       a field of what a field holds (a.0.b goes through element 0)
    //   rowPrefab = @GUIPrefabs/Row  a prefab or other asset loaded from Resources
    //   [table/Cell1]                a child object at this path under the root (made if missing): the
    //                                lines below put components on it and set its fields; [] is the root
    //   cells = [/table/Cell1]       an object of the tree by its path: itself, its transform, or its
    //                                component of the field's type
    // Lines before the first component set the root object itself (active = false, layer = 5).
    // A field's fresh child is named after the field, so [table] names the object a field table gets.
    // A serialized field of a component type that no line sets gets a fresh child object carrying
    // that component (an array given a length: one for each element), so a prefab lists only
    // templates, sizes and values. Strings come as "", arrays and lists empty, as the engine gives.
    internal static class Prefab
    {
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static readonly BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static GameObject Build(string name, string[] lines)
        {
            var root = new GameObject(name, true);
            var set = new HashSet<(object, string)>();
            var made = new List<Component>();
            object current = root;
            GameObject at = root;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = at = Find(root, line.Substring(1, line.Length - 2).Trim());
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq < 0)
                {
                    Type t = ResolveType(line);
                    if (t == null) { Debug.LogError("Prefab " + name + ": no component type " + line); continue; }
                    current = at.GetComponent(t) ?? at.AddComponent(t);
                    made.Add((Component)current);
                    continue;
                }
                try { Set(current, line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim(), at, root, set); }
                catch (Exception e) { Debug.LogError("Prefab " + name + ": " + line + ": " + e.Message); }
            }
            foreach (Component c in made) Fill(c, c.gameObject, set, 0);
            return root;
        }

        static Type ResolveType(string name)
        {
            if (types.TryGetValue(name, out Type t)) return t;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                foreach (Type x in SafeTypes(a))
                    if (typeof(Component).IsAssignableFrom(x) && (x.FullName == name || (t == null && x.Name == name))) t = x;
            return types[name] = t;
        }
        static Type[] SafeTypes(Assembly a)
        {
            try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return Array.FindAll(e.Types, x => x != null); }
        }

        // The object at a path of child names under the root, made where missing.
        static GameObject Find(GameObject root, string path)
        {
            GameObject g = root;
            foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                g = (GameObject)Child(g, part, typeof(GameObject));
            return g;
        }
        static object Ref(GameObject root, string path, Type type)
        {
            GameObject g = Find(root, path);
            if (type == typeof(GameObject)) return g;
            if (type == typeof(Transform)) return g.transform;
            return g.GetComponent(type) ?? g.AddComponent(type);
        }

        static void Set(object target, string path, string value, GameObject owner, GameObject root, HashSet<(object, string)> set)
        {
            string[] parts = path.Split('.');
            for (int i = 0; i < parts.Length - 1; i++)
            {
                set.Add((target, parts[i]));
                target = Get(target, parts[i], ref owner, set);
            }
            string last = parts[parts.Length - 1];
            set.Add((target, last));
            Type type = MemberType(target, last);
            object v;
            if (value.StartsWith("@")) v = Resources.Load(value.Substring(1), type);
            else if (value.StartsWith("/") && !IsList(type) && type != typeof(string)) v = Ref(root, value, type);
            else if (value == "null" && !type.IsValueType) v = null;
            else if (IsList(type) && value.StartsWith("["))
            {
                string inner = value.Trim('[', ']').Trim();
                string[] items = inner.Length == 0 ? new string[0] : inner.Split(',');
                IList list = NewList(type, items.Length);
                for (int i = 0; i < items.Length; i++)
                {
                    string item = items[i].Trim();
                    object e = item.StartsWith("/") && ElementType(type) != typeof(string) ? Ref(root, item, ElementType(type)) : Parse(item, ElementType(type));
                    if (type.IsArray) list[i] = e; else list.Add(e);
                }
                v = list;
            }
            else if (IsList(type)) v = Resize((IList)GetMember(target, last), type, int.Parse(value), owner, last, set);
            else v = Parse(value, type);
            SetMember(target, last, v);
        }

        // Walks one step of a path, making what is missing on the way.
        static object Get(object target, string name, ref GameObject owner, HashSet<(object, string)> set)
        {
            Type type = MemberType(target, name);
            object v = GetMember(target, name);
            if (v == null)
            {
                v = Make(type, owner, name, set);
                SetMember(target, name, v);
            }
            if (v is Component c) owner = c.gameObject;
            else if (v is GameObject g) owner = g;
            return v;
        }

        static Type MemberType(object target, string name)
        {
            if (target is IList l && int.TryParse(name, out _)) return ElementType(l.GetType());
            FieldInfo f = Field(target.GetType(), name);
            if (f != null) return f.FieldType;
            PropertyInfo p = target.GetType().GetProperty(name, Any);
            if (p == null) throw new MissingMemberException(target.GetType().Name, name);
            return p.PropertyType;
        }
        static object GetMember(object target, string name)
        {
            if (target is IList l && int.TryParse(name, out int i)) return l[i];
            FieldInfo f = Field(target.GetType(), name);
            return f != null ? f.GetValue(target) : target.GetType().GetProperty(name, Any).GetValue(target);
        }
        static void SetMember(object target, string name, object v)
        {
            if (target is IList l && int.TryParse(name, out int i)) { l[i] = v; return; }
            FieldInfo f = Field(target.GetType(), name);
            if (f != null) f.SetValue(target, v); else target.GetType().GetProperty(name, Any).SetValue(target, v);
        }
        static FieldInfo Field(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (f != null) return f;
            }
            return null;
        }

        static bool IsList(Type t) { return t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)); }
        static Type ElementType(Type t) { return t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0]; }

        static IList NewList(Type type, int n)
        {
            return type.IsArray ? Array.CreateInstance(type.GetElementType(), n) : (IList)Activator.CreateInstance(type);
        }
        static IList Resize(IList old, Type type, int n, GameObject owner, string name, HashSet<(object, string)> set)
        {
            Type et = ElementType(type);
            IList list = NewList(type, n);
            for (int i = 0; i < n; i++)
            {
                object e = old != null && i < old.Count ? old[i] : Make(et, owner, name + i, set);
                if (type.IsArray) list[i] = e; else list.Add(e);
            }
            return list;
        }

        // A fresh value for an empty serialized field; null where the engine would leave none.
        static object Make(Type type, GameObject owner, string name, HashSet<(object, string)> set)
        {
            if (type == typeof(string)) return "";
            if (IsList(type)) return NewList(type, 0);
            if (type == typeof(GameObject) || type == typeof(Transform)) return Child(owner, name, type);
            if (typeof(Component).IsAssignableFrom(type))
            {
                if (type.IsAbstract || type == typeof(MonoBehaviour) || type == typeof(Behaviour) || type == typeof(Component)) return null;
                for (Transform t = owner.transform; t != null; t = t.parent)
                    if (t.gameObject.GetComponent(type) != null && t.gameObject.GetComponent(type).GetType() == type) return null;
                var c = (Component)Child(owner, name, type);
                if (set != null) Fill(c, c.gameObject, set, 0);
                return c;
            }
            if (typeof(Object).IsAssignableFrom(type))
                return type.Assembly == typeof(Object).Assembly && type != typeof(TextAsset) && !type.IsAbstract ? Resources.Placeholder(name, type) : null;
            if (type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && type.GetConstructor(Type.EmptyTypes) != null)
                return Activator.CreateInstance(type);
            return null;
        }

        // The child of that name (one a [path] line made), or a new one.
        static object Child(GameObject owner, string name, Type type)
        {
            Transform found = owner.transform.children.Find(c => c.name == name);
            GameObject g = found != null ? found.gameObject : new GameObject(name, true);
            if (found == null)
            {
                g.transform.parentT = owner.transform;
                owner.transform.children.Add(g.transform);
            }
            if (type == typeof(GameObject)) return g;
            if (type == typeof(Transform)) return g.transform;
            return g.GetComponent(type) ?? g.AddComponent(type);
        }

        // Gives each serialized field no line set what the engine would: a child, an empty array, "".
        static void Fill(object target, GameObject owner, HashSet<(object, string)> set, int depth)
        {
            if (depth > 8 || target.GetType().Assembly == typeof(Object).Assembly) return;
            foreach (FieldInfo f in Cloner.SerializedFields(target.GetType()))
            {
                if (set.Contains((target, f.Name))) continue;
                set.Add((target, f.Name));
                object v = f.GetValue(target);
                if (v == null) f.SetValue(target, v = Make(f.FieldType, owner, f.Name, set));
                else if (v is IList l && !(v is Array a && a.Length == 0))
                    foreach (object e in l) if (e != null && !(e is Object) && e.GetType().IsClass && !(e is string)) Fill(e, owner, set, depth + 1);
                if (v != null && !(v is Object) && !(v is IList) && v.GetType().IsClass && !(v is string)) Fill(v, owner, set, depth + 1);
            }
        }

        static object Parse(string s, Type t)
        {
            if (t == typeof(string)) return s.Replace("\\n", "\n");
            if (t.IsEnum) return Enum.Parse(t, s, true);
            if (t == typeof(bool)) return bool.Parse(s);
            if (t.IsPrimitive || t == typeof(decimal)) return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
            if (t.IsValueType)
            {
                // A vector, colour or rectangle: its fields in order.
                object box = Activator.CreateInstance(t);
                string[] nums = s.Split(',');
                FieldInfo[] fs = t.GetFields(BindingFlags.Instance | BindingFlags.Public);
                for (int i = 0; i < nums.Length && i < fs.Length; i++)
                    fs[i].SetValue(box, Convert.ChangeType(nums[i].Trim(), fs[i].FieldType, CultureInfo.InvariantCulture));
                return box;
            }
            throw new FormatException("no text form for " + t.Name);
        }
    }
}
