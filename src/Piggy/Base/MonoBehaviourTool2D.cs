/*
 * Gives a component cached access to its RectTransform.
 */
using org.ElvoMex.Core;
using UnityEngine;

namespace SolreTec.Piggy.Base
{
    public class MonoBehaviourTool2D : MonoBehaviourTool
    {
        private RectTransform _rectTransform;

        public RectTransform RectTransform
        {
            get
            {
                // The cast yields null on a plain Transform, so the cache stays empty and the cast
                // is retried on every access.
                if (!_rectTransform)
                {
                    _rectTransform = transform as RectTransform;
                }
                return _rectTransform;
            }
        }
    }
}
