/*
 * Shows one set of GameObjects and hides the other when the orientation switches. Each hook first
 * deactivates the opposite set and then activates its own.
 */
using UnityEngine;

namespace SolreTec.Orientation
{
    public class GameObjectsOrientation : AGameOrientationObject
    {
        [SerializeField] private GameObject[] _horizontalObjects;
        [SerializeField] private GameObject[] _verticalObjects;

        protected override void OnSetHorizontal()
        {
            base.OnSetHorizontal();
            // Because deactivation comes first, an object listed in both arrays ends up active in
            // either orientation.
            if (_verticalObjects != null)
            {
                foreach (var verticalObject in _verticalObjects)
                {
                    verticalObject.SetActive(false);
                }
            }
            
            // A null array is skipped, so either side may be left empty.
            if (_horizontalObjects != null)
            {
                foreach (var horizontalObject in _horizontalObjects)
                {
                    horizontalObject.SetActive(true);
                }
            }
        }
        
        protected override void OnSetVertical()
        {
            base.OnSetVertical();
            // Mirror of OnSetHorizontal with the roles of the two arrays swapped.
            if (_horizontalObjects != null)
            {
                foreach (var horizontalObject in _horizontalObjects)
                {
                    horizontalObject.SetActive(false);
                }
            }
            
            if (_verticalObjects != null)
            {
                foreach (var verticalObject in _verticalObjects)
                {
                    verticalObject.SetActive(true);
                }
            }
        }
    }
}
