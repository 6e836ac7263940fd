// Stand-in for Unity's Transform: a world position is the parent's plus the local one.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = Vector3.one;

        public Quaternion rotation { get; set; } = Quaternion.Euler(0, 0, 0);

        public Vector3 position
        {
            // Parent rotation and scale play no part, unlike Unity, where the parent's rotation
            // and scale apply to the local position.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Transform parent
        {
            get { return parentTransform; }
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            bool was = gameObject.activeInHierarchy;
            Vector3 world = position;
            Detach();
            Attach(parent);
            // Unity also keeps world rotation and scale here.
            if (worldPositionStays)
            {
                position = world;
            }
            gameObject.Activate(was);
        }

        internal void Attach(Transform parent)
        {
            parentTransform = parent;
            parent?.children.Add(this);
        }

        internal void Detach()
        {
            parentTransform?.children.Remove(this);
            parentTransform = null;
        }
    }
}
