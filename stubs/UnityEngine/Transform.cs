// Stand-in for the Unity engine: Transform (parent/children with local position, rotation, scale) and RectTransform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform parentT;
        internal List<Transform> children = new List<Transform>();
        Vector3 lp;
        Quaternion lr = Quaternion.identity;
        public Vector3 localPosition { get => lp; set => lp = value; }
        public Quaternion localRotation { get => lr; set => lr = Quaternion.Norm(value); }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Vector3 lossyScale => parentT is null ? localScale : Vector3.Scale(parentT.lossyScale, localScale);

        public Vector3 position
        {
            get => parentT is null ? lp : parentT.TransformPoint(lp);
            set => lp = parentT is null ? value : parentT.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => parentT is null ? lr : parentT.rotation * lr;
            set => lr = parentT is null ? Quaternion.Norm(value) : Quaternion.Inverse(parentT.rotation) * value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
        public Vector3 InverseTransformPoint(Vector3 p) => Div(Quaternion.Inverse(rotation) * (p - position), lossyScale);
        static Vector3 Div(Vector3 a, Vector3 b) => new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);

        public Transform parent { get => parentT; set => SetParent(value); }
        // Keeps the world position, rotation and scale, as Unity does.
        public void SetParent(Transform parent)
        {
            Vector3 pos = position, sc = lossyScale;
            Quaternion rot = rotation;
            parentT?.children.Remove(this);
            parentT = parent;
            parentT?.children.Add(this);
            position = pos;
            rotation = rot;
            localScale = parentT is null ? sc : Div(sc, parentT.lossyScale);
            if (go.activeInHierarchy) Engine.AwakeTree(go);
        }

        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
        public void Rotate(Vector3 eulers) => localRotation = lr * Quaternion.Euler(eulers);
        public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle));
        // Local space, as Unity's default.
        public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

        // A child by name (inactive ones too), or a path "a/b".
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                t = t.children.Find(c => c.go.name == part);
                if (t is null) return null;
            }
            return t;
        }

        // AddComponent<RectTransform>() swaps the object's Transform for a RectTransform, as in Unity.
        internal Transform Replace(Type type)
        {
            if (type.IsInstanceOfType(this)) return this;
            Transform t = (Transform)Activator.CreateInstance(type, true);
            t.go = go; t.lp = lp; t.lr = lr; t.localScale = localScale; t.parentT = parentT; t.children = children;
            if (parentT is not null) parentT.children[parentT.children.IndexOf(this)] = t;
            foreach (Transform c in children) c.parentT = t;
            go.comps[go.comps.IndexOf(this)] = t;
            go.transform = t;
            destroyed = true;
            return t;
        }
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        /// <summary>
        /// The rect is always sizeDelta centred on the origin here, while in Unity it also depends
        /// on the anchors and the pivot.
        /// </summary>
        public Rect rect => new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y);
    }
}
