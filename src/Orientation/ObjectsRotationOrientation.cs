/*
 * Sets the local rotation of every listed transform to one of two serialized Euler angles, chosen
 * by the current orientation.
 */
using UnityEngine;

namespace SolreTec.Orientation
{
    public class ObjectsRotationOrientation : AGameOrientationObject
    {
        [SerializeField] private Transform[] _objectsToRotate;
        [SerializeField] private Vector3 _horizontalRotation;
        [SerializeField] private Vector3 _verticalRotation;
    
        protected override void OnSetHorizontal()
        {
            base.OnSetHorizontal();
            // Built once per switch and shared by all objects. The vector is in degrees, so (0, 0,
            // 90) gives each object a quarter turn about the Z axis relative to its parent.
            Quaternion rotation = Quaternion.Euler(_horizontalRotation);
            
            if (_objectsToRotate != null)
            {
                foreach (var objectToRotate in _objectsToRotate)
                {
                    objectToRotate.localRotation = rotation;
                }
            }
        }
        
        protected override void OnSetVertical()
        {
            base.OnSetVertical();
            // Same as the horizontal hook, with the vertical angles.
            Quaternion rotation = Quaternion.Euler(_verticalRotation);
            
            if (_objectsToRotate != null)
            {
                foreach (var objectToRotate in _objectsToRotate)
                {
                    objectToRotate.localRotation = rotation;
                }
            }
        }
    }
}
