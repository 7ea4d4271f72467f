// Stand-in for what a Unity scene file holds: small helpers the scene builders use to make objects,
// add components, give panels their UI children and wire buttons (what an onClick entry would name).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class SceneKit
{
    // A new object, placed at its parent's position.
    public static GameObject Obj(string name, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            go.transform.parent = parent;
            go.transform.position = parent.position;
        }
        return go;
    }

    public static T Add<T>(GameObject go) where T : Component
    {
        return go.AddComponent<T>();
    }

    static readonly Type[] UiTypes =
    {
        typeof(Text), typeof(Image), typeof(Button), typeof(InputField), typeof(Outline),
        typeof(GameObject), typeof(Transform), typeof(RectTransform)
    };

    // Every null UI field of c gets a fresh child named after the field; null arrays/lists of them become empty.
    public static void FillUi(Component c)
    {
        for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                object v = f.GetValue(c);
                Type ft = f.FieldType;
                if (Array.IndexOf(UiTypes, ft) >= 0)
                {
                    if (v == null || (v is UnityEngine.Object o && o == null))
                        f.SetValue(c, UiChild(f.Name, ft, c.transform));
                }
                else if (v == null && ft.IsArray && Array.IndexOf(UiTypes, ft.GetElementType()) >= 0)
                {
                    f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                }
                else if (v == null && ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)
                    && Array.IndexOf(UiTypes, ft.GetGenericArguments()[0]) >= 0)
                {
                    f.SetValue(c, Activator.CreateInstance(ft));
                }
            }
        }
    }

    static object UiChild(string name, Type t, Transform parent)
    {
        GameObject go = Obj(name, parent);
        if (t == typeof(GameObject)) return go;
        if (t == typeof(Transform)) return go.transform;
        if (t == typeof(RectTransform)) return go.GetComponent<RectTransform>() ?? go.AddComponent<RectTransform>();
        return typeof(GameObject).GetMethod("AddComponent", Type.EmptyTypes).MakeGenericMethod(t).Invoke(go, null);
    }

    public static void Wire(Button b, Action onClick)
    {
        b.onClick.AddListener(onClick);
    }
}
