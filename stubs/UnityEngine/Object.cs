// Stand-in for the Unity engine (UnityEngine.Object, GameObject, Component, MonoBehaviour):
// not Unity's code, only the members that this project calls, doing the work its scripts rely on.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        internal virtual bool is_destroyed => destroyed;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool a_null = a is null || a.is_destroyed;
            bool b_null = b is null || b.is_destroyed;
            if (a_null || b_null) return a_null && b_null;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => ReferenceEquals(this, other);

        public override int GetHashCode() => base.GetHashCode();

        // A live copy named "…(Clone)": each component is copied with its public fields.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)", false);
            copy.tag = original.tag;
            copy.active = original.active;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (var component in original.components)
            {
                var type = component.GetType();
                var made = (Component)Activator.CreateInstance(type);
                // Only public instance fields are copied, unlike Unity, which also copies private
                // serialized fields and the object's children.
                foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    field.SetValue(made, field.GetValue(component));
                }
                made.gameObject = copy;
                copy.components.Add(made);
            }
            copy.go_live();
            return copy;
        }

        // The object goes at the end of the frame.
        public static void Destroy(Object obj)
        {
            // Destroying a component does nothing here, unlike Unity, which removes that component
            // from its object.
            if (obj is GameObject game_object) Engine.destroy(game_object);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            // A component does nothing here, unlike Unity, which keeps the component's GameObject
            // across loads.
            if (target is GameObject game_object) game_object.persistent = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform { get; }
        internal bool active = true;
        internal bool persistent;
        internal bool live;
        internal readonly List<Component> components = new List<Component>();

        public GameObject gameObject => this;

        public bool activeSelf => active;

        public GameObject(string name) : this(name, true)
        {
        }

        // A live object runs in the scene; the host keeps the others as prefabs (assets).
        internal GameObject(string name, bool live)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            if (live) go_live();
        }

        internal void go_live()
        {
            live = true;
            Engine.add(this);
            foreach (var component in components.ToArray()) Engine.register(component);
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (live) Engine.register(component);
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var component in components)
            {
                if (component is T found) return found;
            }
            return null;
        }

        // Live, active scene objects only.
        public static GameObject Find(string name) => Engine.find(name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        internal override bool is_destroyed => gameObject.is_destroyed;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        internal Action start_fn;
        internal Action update_fn;
        internal Action<Collider2D> trigger_fn;
    }
}
