/*
 * Polls the screen aspect ratio every frame. When the ratio moves away from the last recorded
 * value, it raises OnScreenRatioChanged and rewrites the orientation flag in the model.
 * CheckOrientation always stores false there, so the flag read by the orientation components stays
 * horizontal. It also records the ratio, so the event fires once per change.
 */
using log4net;
using org.ElvoMex.Core.Settings;
using UnityEngine;

namespace SolreTec.Orientation
{
    public class OrientationControllerStriped : MonoBehaviour
    {
        /// <summary>
        /// Starts at 0, but Start records the real ratio first, so Update compares against that
        /// value.
        /// </summary>
        private float _lastAspectRatio;
        [SerializeField] private float _horizontalThreshold = 0.8f;
        private bool _isVertical;
        private ILog _log = LogManager.GetLogger("GAME");

        private void Start()
        {
            CheckOrientation(true);
        }

        private void Update()
        {
            // Mathf.Approximately ignores float noise, so repeated reads of an unchanged screen do
            // not refire the event.
            if (!Mathf.Approximately(GetCurrentAspectRatio(), _lastAspectRatio))
            {
                Model.EventManager.Invoke("OnScreenRatioChanged");
                CheckOrientation();   
            }
        }

        private void CheckOrientation(bool force = false)
        {
            float currentAspectRatio = GetCurrentAspectRatio();
            _isVertical = false;

            // force only adds a log line; the model is written either way.
            if (force)
            {
                _log.Debug("--HORIZONTAL--");
            }
            Model.Set("IsVerticalOrientation", _isVertical);

            _log.Debug($"Aspect ratio: {currentAspectRatio:F2}, Is horizontal: {_isVertical}");

            // Recording the ratio here is what stops Update from firing again on the next frame.
            _lastAspectRatio = currentAspectRatio;
        }

        private float GetCurrentAspectRatio()
        {
            // The float cast avoids integer division; for example 1920/1080 gives about 1.78.
            return (float)Screen.width / Screen.height;
        }

        public void ForceOrientationCheck()
        {
            // Writes the model again without waiting for a ratio change.
            CheckOrientation();
        }

        public bool IsVerticalOrientation => _isVertical;
    }
}
