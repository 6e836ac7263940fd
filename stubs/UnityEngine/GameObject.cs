// Stand-in for Unity's GameObject: components, children through its Transform, and the
// activation that drives Awake, OnEnable and OnDisable.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool persistent;
        bool active = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.go = this;
            components.Add(transform);
            all.Add(this);
        }

        public Transform transform { get; private set; }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            active = value;
            Activate(was);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            FillDefaults(component);
            component.go = this;
            components.Add(component);
            if (activeInHierarchy && component is MonoBehaviour behaviour)
            {
                behaviour.Enter();
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return default(T);
        }

        public static GameObject Find(string name)
        {
            return all.Find(go => go.name == name && go.activeInHierarchy);
        }

        public void SendMessage(string methodName, object value = null)
        {
            object[] args = value == null ? new object[0] : new[] { value };
            foreach (Component c in components.ToArray())
            {
                (c as MonoBehaviour)?.Send(methodName, args);
            }
        }

        // Runs the lifecycle when activeInHierarchy has changed from was.
        internal void Activate(bool was)
        {
            bool now = activeInHierarchy;
            if (was != now)
            {
                Propagate(now);
            }
        }

        void Propagate(bool on)
        {
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour behaviour)
                {
                    if (on)
                    {
                        behaviour.Enter();
                    }
                    else
                    {
                        behaviour.Leave();
                    }
                }
            }
            foreach (Transform child in transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    child.gameObject.Propagate(on);
                }
            }
        }

        internal void RemoveComponent(Component c)
        {
            if (activeInHierarchy && c is MonoBehaviour behaviour)
            {
                behaviour.Leave();
            }
            c.destroyed = true;
            components.Remove(c);
        }

        internal void DestroyTree()
        {
            if (destroyed)
            {
                return;
            }
            if (activeInHierarchy)
            {
                Propagate(false);
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.DestroyTree();
            }
            foreach (Component c in components)
            {
                c.destroyed = true;
            }
            transform.Detach();
            destroyed = true;
            all.Remove(this);
        }

        // A copy of this object, its components and its children, under parent; no lifecycle
        // has run on it yet.
        internal GameObject Clone(Transform parent, bool worldPositionStays)
        {
            GameObject clone = new GameObject(name);
            clone.active = active;
            Transform t = clone.transform;
            t.localPosition = worldPositionStays && parent != null ? transform.position - parent.position : transform.localPosition;
            t.localScale = transform.localScale;
            t.rotation = transform.rotation;
            t.Attach(parent);
            foreach (Component c in components)
            {
                if (c is Transform)
                {
                    continue;
                }
                Component copy = (Component)c.Copy();
                copy.go = clone;
                (copy as MonoBehaviour)?.ResetState();
                clone.components.Add(copy);
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Clone(t, false);
            }
            return clone;
        }
    }
}
