// Replacement of the org.ElvoMex framework's tools, which no registry serves: the animation blend
// base and its easing, the format field, the web settings and the page parameters.
using System;
using System.Web;
using log4net;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Path;
using UnityEngine;

namespace org.ElvoMex.Tools
{
    public static class WebUtils
    {
        /// <summary>
        /// The value of the URL query's field; empty when missing.
        /// </summary>
        public static string ExtractField(string url, string name)
        {
            int query = url?.IndexOf('?') ?? -1;
            return query < 0 ? "" : HttpUtility.ParseQueryString(url.Substring(query + 1))[name] ?? "";
        }

        /// <summary>
        /// The page's JS parameter; in this replacement, the environment variable of that name.
        /// </summary>
        public static string GetParamValue(string name, string defaultValue) =>
            Environment.GetEnvironmentVariable(name) ?? defaultValue;
    }
}

namespace org.ElvoMex.Tools.GlobalModelFields
{
    /// <summary>
    /// The web client's settings.
    /// </summary>
    public static class Internal
    {
        public static string BillingName { get; set; }
        public static string WsPrefix { get; set; }
        public static string ApiPath { get; set; }
        public static string Currency { get; set; }
    }
}

namespace org.ElvoMex.Tools.Internal
{
    public class TcpStats
    {
    }
}

namespace org.ElvoMex.Tools.Texts
{
    public class AHaveFormatField : Binder
    {
        [SerializeField] private string _format;

        public string Format => _format;
    }
}

namespace org.ElvoMex.Tools.Anims
{
    /// <summary>
    /// Linear: progress follows time. Curve: progress is the duration curve at that time.
    /// </summary>
    public enum EasingType
    {
        Linear,
        Curve
    }

    public static class EasingTools
    {
        /// <summary>
        /// A function that adds to the path, after delay, a step of the given time that calls
        /// onValue with the progress from 0 to 1.
        /// </summary>
        public static Action<CPath, float, float, AnimationCurve, Action<float>> GetEasingFunc(EasingType type) =>
            (path, time, delay, curve, onValue) =>
            {
                if (delay > 0) path.Wait(delay);
                path.Timed(time, t => onValue(type == EasingType.Curve ? curve.Evaluate(t) : t));
            };
    }

    /// <summary>
    /// Blends values over time on the component's path; subclasses set the values.
    /// </summary>
    public abstract class AxAnimBlend : MonoBehaviourTool
    {
        private static readonly ILog Logger = LogManager.GetLogger("Anims");

        [SerializeField] protected EasingType easingType;
        [SerializeField] protected float time = 1;
        [SerializeField] protected AnimationCurve durationCurve = AnimationCurve.Linear(0, 0, 1, 1);
        [SerializeField] protected AnimationCurve blend = AnimationCurve.Linear(0, 0, 1, 1);
        [SerializeField] protected bool loop;

        protected virtual void Awake()
        {
        }

        public virtual void Play()
        {
        }

        protected abstract void SetValues(float f);

        protected void SetValuesWithLog(float value, float f)
        {
            SetValues(value);
            Logger.Debug($"{GetType().Name}: {value} at {f}");
        }
    }
}
