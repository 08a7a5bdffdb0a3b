// Stand-in of the Unity engine (UnityEngine), which can't be had here: the object model that the
// scripts run on (objects, components, their messages and transforms), with no rendering, physics
// or scenes. The host (the example or a test) does the engine's part: it builds the objects and
// sends Start and Update.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// True for a live object; there is no Destroy here, so that means not null.
        /// </summary>
        public static implicit operator bool(Object obj) => obj is not null;

        /// <summary>
        /// Clones the original's GameObject under parent: a new instance of each component, with
        /// the serialized and public fields copied, then Awake and OnEnable as on AddComponent.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject clone = new GameObject(source.name + "(Clone)", Type.EmptyTypes, false);
            clone.activeSelf = source.activeSelf;
            var map = new Dictionary<Object, Object> { [source] = clone };
            foreach (Component component in source.Components)
            {
                map[component] = clone.Attach((Component)Activator.CreateInstance(component.GetType(), true));
            }
            foreach (Component component in source.Components)
            {
                CopySerializedFields(component, map[component], map);
            }
            clone.transform.parentField = parent;
            foreach (Component component in clone.Components.ToArray())
            {
                clone.Awaken(component);
            }
            return (T)map[original];
        }

        /// <summary>
        /// The scene's part: sets a serialized field declared anywhere in the class chain.
        /// </summary>
        public void SetSerializedField(string field, object value)
        {
            for (Type type = GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.Public |
                    BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (info != null)
                {
                    info.SetValue(this, value);
                    return;
                }
            }
            throw new MissingFieldException(GetType().Name, field);
        }

        private static void CopySerializedFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public |
                             BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsInitOnly || !field.IsPublic && !field.IsDefined(typeof(SerializeField))) continue;
                    object value = field.GetValue(from);
                    // A reference to a part of the original points at the same part of the clone.
                    if (value is Object obj && map.TryGetValue(obj, out Object mapped)) value = mapped;
                    field.SetValue(to, value);
                }
            }
        }
    }

    public sealed class GameObject : Object
    {
        public string name;
        internal readonly List<Component> Components = new List<Component>();

        public GameObject(string name, params Type[] components) : this(name, components, true)
        {
        }

        internal GameObject(string name, Type[] components, bool withTransform)
        {
            this.name = name;
            if (withTransform)
            {
                Attach(components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
            }
            foreach (Type type in components.Where(type => !typeof(Transform).IsAssignableFrom(type)))
            {
                AddComponent(type);
            }
        }

        public bool activeSelf { get; internal set; } = true;

        public Transform transform => (Transform)Components[0];

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component component = Attach((Component)Activator.CreateInstance(type, true));
            Awaken(component);
            return component;
        }

        public T GetComponent<T>() => Components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            SendMessage(value ? "OnEnable" : "OnDisable");
        }

        /// <summary>
        /// Runs the named method, of any access and declared anywhere in the class chain, on each
        /// component that has one.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in Components.ToArray())
            {
                Run(component, methodName);
            }
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            Components.Add(component);
            return component;
        }

        internal void Awaken(Component component)
        {
            Run(component, "Awake");
            if (activeSelf) Run(component, "OnEnable");
        }

        private static void Run(Component component, string methodName)
        {
            for (Type type = component.GetType(); type != typeof(Object); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public |
                    BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (method != null)
                {
                    method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        [SerializeField] private Vector3 _localPosition;
        [SerializeField] private Vector3 _localScale = Vector3.one;
        [SerializeField] private Quaternion _localRotation = Quaternion.identity;
        internal Transform parentField;

        public Transform parent => parentField;
        public Vector3 localPosition { get => _localPosition; set => _localPosition = value; }
        public Vector3 localScale { get => _localScale; set => _localScale = value; }
        public Quaternion localRotation { get => _localRotation; set => _localRotation = value; }

        /// <summary>
        /// The world position from the translations alone: parents' rotation and scale are left out.
        /// </summary>
        private Vector3 WorldPosition => parentField ? parentField.WorldPosition + _localPosition : _localPosition;

        /// <summary>
        /// Moves under parent (null: the scene root), keeping the world position.
        /// </summary>
        public void SetParent(Transform parent)
        {
            Vector3 world = WorldPosition;
            parentField = parent;
            _localPosition = parent ? world - parent.WorldPosition : world;
        }
    }

    public class RectTransform : Transform
    {
    }

    public class Sprite : Object
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SpaceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type type)
        {
        }
    }
}
