/*
 * Moves a fixed list of transforms between a horizontal parent and a vertical parent when the
 * orientation switches. After the move it can zero each object's local position and reset its
 * local scale.
 */
using UnityEngine;

namespace SolreTec.Orientation
{
    public class ObjectsParentOrientation : AGameOrientationObject
    {
        /// <summary>
        /// On by default. When off, each object keeps its world position, because SetParent without
        /// a second argument preserves it and recomputes the local position.
        /// </summary>
        [SerializeField] private bool _setZeroPosOnTransfer = true;
        [SerializeField] private Transform[] _objectsToTransfer;
        [SerializeField] private Transform _horizontalParent;
        [SerializeField] private Transform _verticalParent;
        /// <summary>
        /// Off by default, so after the move the local scale is the one SetParent computes to keep
        /// the world scale.
        /// </summary>
        [SerializeField] private bool _resetScaleOnTransfer;

        protected override void OnSetHorizontal()
        {
            base.OnSetHorizontal();
            
            if (_objectsToTransfer != null)
            {
                foreach (var objectToTransfer in _objectsToTransfer)
                {
                    // A null parent moves the object to the scene root.
                    objectToTransfer.SetParent(_horizontalParent);
                    if (_setZeroPosOnTransfer)
                    {
                        objectToTransfer.localPosition = Vector3.zero;
                    }

                    if (_resetScaleOnTransfer)
                    {
                        objectToTransfer.localScale =  Vector3.one;
                    }
                }
            }
        }
        
        protected override void OnSetVertical()
        {
            base.OnSetVertical();

            if (_objectsToTransfer != null)
            {
                foreach (var objectToTransfer in _objectsToTransfer)
                {
                    // Same steps as the horizontal hook, with the vertical parent as the target.
                    objectToTransfer.SetParent(_verticalParent);
                    if (_setZeroPosOnTransfer)
                    {
                        objectToTransfer.localPosition = Vector3.zero;
                    }
                    if (_resetScaleOnTransfer)
                    {
                        objectToTransfer.localScale =  Vector3.one;
                    }
                }
            }
        }
    }
}
