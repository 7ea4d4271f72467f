// Stand-in for the Unity engine: Object.Instantiate clones an object tree as Unity's serializer would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static T Clone<T>(T original, Vector3? position, Quaternion? rotation, Transform parent) where T : Object
        {
            GameObject src = original is GameObject g ? g : original is Component c ? c.go : null;
            if (src is null) return (T)original.CloneShallow();

            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = Make(src, map);
            foreach (KeyValuePair<Object, Object> kv in map)
                if (kv.Key is Component from) CopyFields(from, (Component)kv.Value, map);
            foreach (KeyValuePair<Object, Object> kv in map)
                if (kv.Value is UI.Button b) b.onClick = ((UI.Button)kv.Key).onClick.Copy();
                else if (kv.Value is Renderer r) r.materials = Array.ConvertAll(r.materials, m => m is null ? null : (Material)m.CloneShallow());

            root.name = src.name + "(Clone)";
            Transform t = root.transform;
            if (!(parent is null)) { t.parentT = parent; parent.children.Add(t); }
            t.position = position ?? src.transform.position;
            t.rotation = rotation ?? src.transform.rotation;
            if (parent is null && position == null) t.localScale = src.transform.lossyScale;
            if (root.activeInHierarchy) Engine.AwakeTree(root);
            return (T)map[original];
        }

        // The object tree with empty components; map links every original part to its copy.
        static GameObject Make(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(src.name) { layer = src.layer, tag = src.tag };
            copy.SetActiveRaw(src.activeSelf);
            map[src] = copy;
            if (src.transform.GetType() != typeof(Transform)) copy.transform.Replace(src.transform.GetType());
            map[src.transform] = copy.transform;
            foreach (Component c in src.comps)
                if (!(c is Transform))
                {
                    Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                    n.go = copy;
                    copy.comps.Add(n);
                    map[c] = n;
                }
            foreach (Transform ch in src.transform.children)
            {
                GameObject cc = Make(ch.go, map);
                cc.transform.parentT = copy.transform;
                copy.transform.children.Add(cc.transform);
            }
            return copy;
        }

        // Engine parts copy their whole state; game scripts copy what Unity serializes.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type b = from.GetType(); b != typeof(Component); b = b.BaseType)
            {
                bool engine = b.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in b.GetFields(Fields))
                {
                    if (engine ? f.Name == "parentT" || f.Name == "children" : !Serialized(f)) continue;
                    f.SetValue(to, Convert(f.GetValue(from), map, 0));
                }
            }
        }

        static bool Serialized(FieldInfo f)
            => !f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField))) && SerializableType(f.FieldType, true);

        static bool SerializableType(Type t, bool allowCollection)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsValueType) return t.Assembly == typeof(Object).Assembly || t.IsSerializable;
            if (t.IsArray) return allowCollection && t.GetArrayRank() == 1 && SerializableType(t.GetElementType(), false);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return allowCollection && SerializableType(t.GetGenericArguments()[0], false);
            return t.IsSerializable && !t.IsAbstract && !t.IsGenericType && !typeof(Delegate).IsAssignableFrom(t);
        }

        // References into the cloned tree go to the copy; arrays, lists and [Serializable] class values are copied deeply.
        static object Convert(object v, Dictionary<Object, Object> map, int depth)
        {
            switch (v)
            {
                // A null value stays null in the copy, whereas Unity's serializer gives the clone
                // an empty array or list, or a new instance of a [Serializable] class, in place of
                // null.
                case null: return null;
                case Object o: return map.TryGetValue(o, out Object m) ? m : o;
                case string _: return v;
                case Array a:
                    Array na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) na.SetValue(Convert(a.GetValue(i), map, depth), i);
                    return na;
                case IList l when v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    IList nl = (IList)Activator.CreateInstance(v.GetType());
                    foreach (object e in l) nl.Add(Convert(e, map, depth));
                    return nl;
            }
            Type t = v.GetType();
            if (t.IsValueType || !t.IsSerializable || t.Assembly == typeof(Object).Assembly || depth >= 10) return v;
            object copy = Activator.CreateInstance(t, true);
            for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
                foreach (FieldInfo f in b.GetFields(Fields))
                    if (Serialized(f)) f.SetValue(copy, Convert(f.GetValue(v), map, depth + 1));
            return copy;
        }
    }
}
