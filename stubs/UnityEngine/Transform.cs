// Stand-in for Unity's Transform and RectTransform (every transform here is a RectTransform): the
// hierarchy, sibling order, and placement kept simply (world position = parent's + local). A
// GetChild past the last child makes the missing children, as the scene file would have held them.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentRef;

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get => parentRef; set => SetParent(value, true); }
        public Transform root => parentRef == null ? this : parentRef.root;
        public int childCount => children.Count;

        public Vector3 position
        {
            // This sum leaves out the parent's rotation and scale, which Unity applies to
            // localPosition, so a child of a rotated or scaled parent ends up somewhere other than
            // it would in Unity.
            get => parentRef == null ? localPosition : parentRef.position + localPosition;
            set => localPosition = parentRef == null ? value : value - parentRef.position;
        }
        public Quaternion rotation
        {
            get => parentRef == null ? localRotation : parentRef.rotation * localRotation;
            set => localRotation = parentRef == null ? value : Quaternion.Inverse(parentRef.rotation) * value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 lossyScale => parentRef == null ? localScale : Vector3.Scale(parentRef.lossyScale, localScale);

        public void SetParent(Transform newParent) => SetParent(newParent, true);
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            var world = position;
            var worldRotation = rotation;
            bool wasActive = gameObject.activeInHierarchy;
            parentRef?.children.Remove(this);
            parentRef = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays) { position = world; rotation = worldRotation; }
            PlayerLoop.ParentChanged(gameObject, wasActive);
        }

        public Transform GetChild(int index)
        {
            while (children.Count <= index)
            {
                var made = new GameObject(children.Count.ToString(), !gameObject.isPrefab);
                made.isPrefab = gameObject.isPrefab;
                made.transform.SetParent(this, false);
            }
            return children[index];
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (var part in path.Split('/'))
            {
                t = t.children.Find(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public Transform FindChild(string path) => Find(path);
        public bool IsChildOf(Transform other) => this == other || (parentRef != null && parentRef.IsChildOf(other));

        public int GetSiblingIndex() => parentRef == null ? PlayerLoop.RootIndex(this) : parentRef.children.IndexOf(this);
        public void SetSiblingIndex(int index)
        {
            // A root transform keeps its place in this stub; Unity reorders the scene's root
            // objects.
            if (parentRef == null) return;
            parentRef.children.Remove(this);
            parentRef.children.Insert(Mathf.Clamp(index, 0, parentRef.children.Count), this);
        }
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void DetachChildren() { foreach (var c in new List<Transform>(children)) c.SetParent(null); }

        public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);
        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);
        /// <summary>
        /// This stub moves along the world axes, whereas Unity's Translate with no Space argument
        /// moves along the transform's own rotated axes.
        /// </summary>
        public void Translate(Vector3 by) => position += by;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
        /// <summary>
        /// LookAt does nothing in this stub; Unity turns the transform so its forward axis points
        /// at the target.
        /// </summary>
        public void LookAt(Transform target) { }

        public IEnumerator GetEnumerator() => new List<Transform>(children).GetEnumerator();

        internal virtual void CopyPlacement(Transform from)
        {
            localPosition = from.localPosition;
            localRotation = from.localRotation;
            localScale = from.localScale;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
        public Vector2 anchoredPosition
        {
            get => localPosition;
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
        public Vector2 offsetMin
        {
            get => anchoredPosition - Vector2.Scale(sizeDelta, pivot);
            set
            {
                var max = offsetMax;
                sizeDelta = max - value;
                anchoredPosition = value + Vector2.Scale(sizeDelta, pivot);
            }
        }
        public Vector2 offsetMax
        {
            get => anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot);
            set
            {
                var min = offsetMin;
                sizeDelta = value - min;
                anchoredPosition = min + Vector2.Scale(sizeDelta, pivot);
            }
        }
        public Rect rect => new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y);

        internal override void CopyPlacement(Transform from)
        {
            base.CopyPlacement(from);
            if (from is RectTransform r)
            {
                anchorMin = r.anchorMin; anchorMax = r.anchorMax; pivot = r.pivot; sizeDelta = r.sizeDelta;
            }
        }
    }
}
