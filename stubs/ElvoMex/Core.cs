// Replacement of the org.ElvoMex framework's core, which no registry serves: the shared model and
// its events, the component base classes, paths (timed steps), text formatting and logging,
// written from what the scripts call.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using log4net;
using org.ElvoMex.Core.Path;
using UnityEngine;

namespace org.ElvoMex.Core
{
    public static class Log
    {
        private static readonly ILog Logger = LogManager.GetLogger("ElvoMex");

        public static void Info(string message) => Logger.Info(message);

        public static void Error(string message) => Logger.Error(message);
    }

    public class MonoBehaviourTool : MonoBehaviour
    {
        private CPath _path;

        /// <summary>
        /// The component's path, created when first read.
        /// </summary>
        public CPath Path
        {
            get => _path ??= CPath.Create();
            set => _path = value;
        }
    }

    /// <summary>
    /// A component bound to the shared model: its events, and actions run on enable, at start and
    /// once on the next update.
    /// </summary>
    public class Binder : MonoBehaviourTool
    {
        private readonly List<Action> _onEnable = new List<Action>();
        private readonly List<Action> _onStart = new List<Action>();
        private readonly List<Action> _once = new List<Action>();

        public Settings.ModelData Model => Settings.Model.Data;

        protected virtual void BindOnStart()
        {
        }

        protected void AutoBind<T>(string eventName, Action<T> action) =>
            Model.EventManager.Add(eventName, value => action(value is T typed ? typed : default));

        protected void AutoBind(string eventName, Action action) => Model.EventManager.Add(eventName, _ => action());

        protected void AddEnable(Action action) => _onEnable.Add(action);

        protected void AddStart(Action action) => _onStart.Add(action);

        protected void AddOne(Action action) => _once.Add(action);

        private void OnEnable() => _onEnable.ForEach(action => action());

        private void Start()
        {
            BindOnStart();
            _onStart.ForEach(action => action());
        }

        private void Update()
        {
            Action[] once = _once.ToArray();
            _once.Clear();
            Array.ForEach(once, action => action());
        }
    }
}

namespace org.ElvoMex.Core.Settings
{
    /// <summary>
    /// The shared model: Set stores a value and raises On{key}Changed with it.
    /// </summary>
    public static class Model
    {
        public static readonly ModelData Data = new ModelData();

        public static EventManager EventManager => Data.EventManager;

        public static void Set(string key, object value) => Data.Set(key, value);

        public static T Get<T>(string key, T defaultValue) => Data.Get(key, defaultValue);
    }

    public class ModelData
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public EventManager EventManager { get; } = new EventManager();

        public void Set(string key, object value)
        {
            _values[key] = value;
            EventManager.Invoke($"On{key}Changed", value);
        }

        /// <summary>
        /// The stored value, or defaultValue when there is none of that type.
        /// </summary>
        public T Get<T>(string key, T defaultValue) =>
            _values.TryGetValue(key, out object value) && value is T typed ? typed : defaultValue;
    }

    public class EventManager
    {
        private readonly Dictionary<string, List<Action<object>>> _handlers = new Dictionary<string, List<Action<object>>>();

        public void Add(string eventName, Action<object> handler)
        {
            if (!_handlers.TryGetValue(eventName, out List<Action<object>> handlers))
            {
                _handlers[eventName] = handlers = new List<Action<object>>();
            }
            handlers.Add(handler);
        }

        public void Invoke(string eventName) => Invoke(eventName, null);

        public void Invoke(string eventName, object value)
        {
            if (_handlers.TryGetValue(eventName, out List<Action<object>> handlers))
            {
                foreach (Action<object> handler in handlers.ToArray()) handler(value);
            }
        }
    }

    public static class GlobalModel
    {
        public static int GetInt(string key, int defaultValue) => Model.Get(key, defaultValue);

        public static bool GetBool(string key, bool defaultValue) => Model.Get(key, defaultValue);
    }
}

namespace org.ElvoMex.Core.Path
{
    /// <summary>
    /// Steps run in order: waits, actions and timed steps. Time passes only through Tick.
    /// </summary>
    public class CPath
    {
        private static readonly List<CPath> Running = new List<CPath>();

        private readonly Queue<Step> _steps = new Queue<Step>();
        private float _elapsed;

        public static CPath Create() => new CPath();

        /// <summary>
        /// Advances every running path by deltaTime seconds.
        /// </summary>
        public static void Tick(float deltaTime)
        {
            foreach (CPath path in Running.ToArray())
            {
                path.Advance(deltaTime);
            }
        }

        public CPath Wait(float seconds) => Add(new Step(seconds, null, null));

        public CPath Action(System.Action callback) => Add(new Step(0, null, callback));

        /// <summary>
        /// A step of the given time that calls onValue with the progress, from 0 to 1.
        /// </summary>
        public CPath Timed(float time, Action<float> onValue) => Add(new Step(time, onValue, null));

        /// <summary>
        /// Drops the steps left; steps added later run again.
        /// </summary>
        public void StopPath()
        {
            _steps.Clear();
            _elapsed = 0;
        }

        public void Clear() => StopPath();

        private CPath Add(Step step)
        {
            _steps.Enqueue(step);
            if (!Running.Contains(this)) Running.Add(this);
            return this;
        }

        private void Advance(float deltaTime)
        {
            while (_steps.Count > 0)
            {
                Step step = _steps.Peek();
                _elapsed += deltaTime;
                bool done = _elapsed >= step.Time;
                float progress = done ? 1 : _elapsed / step.Time;
                if (done)
                {
                    // The time left over goes to the next step.
                    deltaTime = _elapsed - step.Time;
                    _elapsed = 0;
                    _steps.Dequeue();
                }
                // A step may stop this path; the queue is already past it.
                step.OnValue?.Invoke(progress);
                if (!done) return;
                step.Callback?.Invoke();
            }
            Running.Remove(this);
        }

        private sealed record Step(float Time, Action<float> OnValue, System.Action Callback);
    }
}

namespace org.ElvoMex.Core.Translation
{
    public static class Text
    {
        /// <summary>
        /// The format with each {Key} replaced by the model's value for Key; an unknown key stays.
        /// </summary>
        public static string Get(string format, Settings.ModelData model) =>
            Regex.Replace(format ?? "", @"\{(\w+)\}", match => model.Get<object>(match.Groups[1].Value, match.Value)?.ToString());
    }
}

namespace org.ElvoMex.Core.Utils
{
    public static class ColorExtensions
    {
        public static Color SetA(this Color color, float a) => new Color(color.r, color.g, color.b, a);
    }
}

namespace org.ElvoMex.Core.Model
{
    public interface IUpdatable
    {
    }
}
