/*
 * Switches a CanvasScaler's reference resolution between two serialized sizes when the orientation
 * changes. The defaults are 1920x1080 for horizontal and 1080x1920 for vertical unless set
 * otherwise in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SolreTec.Orientation
{
    public class CanvasScalerOrientation : AGameOrientationObject
    {
        /// <summary>
        /// Must be assigned, since both hooks write to it without a null check.
        /// </summary>
        [SerializeField] private CanvasScaler _canvasScaler;
        [SerializeField] private Vector2 _horizontalOrientation = new Vector2(1920, 1080);
        [SerializeField] private Vector2 _verticalOrientation = new(1080, 1920);

        protected override void OnSetHorizontal()
        {
            base.OnSetHorizontal();
            _canvasScaler.referenceResolution = _horizontalOrientation;
        }
        
        protected override void OnSetVertical()
        {
            base.OnSetVertical();
            _canvasScaler.referenceResolution = _verticalOrientation;
        }
    }
}
