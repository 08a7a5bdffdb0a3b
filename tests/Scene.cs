using UnityEngine;

namespace Tests
{
    /// <summary>
    /// The engine's part: adds a component with the serialized fields a scene would set.
    /// </summary>
    public static class Scene
    {
        public static T Add<T>(GameObject gameObject, params (string Field, object Value)[] fields) where T : Component
        {
            T component = gameObject.AddComponent<T>();
            foreach ((string field, object value) in fields) component.SetSerializedField(field, value);
            return component;
        }

        public static T Start<T>(params (string Field, object Value)[] fields) where T : Component
        {
            T component = Add<T>(new GameObject(typeof(T).Name), fields);
            component.gameObject.SendMessage("Start");
            return component;
        }
    }
}
