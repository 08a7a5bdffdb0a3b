/*
 * Tweens a Graphic's alpha and its transform's local scale from start values to end values along
 * an easing path, optionally after a random delay. Play resets the values to their starting point,
 * stops any running path and builds a new one whose steps call SetValues through the blend curve.
 * With looping on, the path ends by calling Play again.
 */
using org.ElvoMex.Core.Utils;
using org.ElvoMex.Tools;
using org.ElvoMex.Tools.Anims;
using UnityEngine;
using UnityEngine.UI;

namespace SolreTec.Piggy.Blends
{
    [RequireComponent(typeof(Graphic))]
    public class AxAnimBlendTwoColorScaleRandomDelay : AxAnimBlend
    {
        [SerializeField] private float _delayMin;
        [SerializeField] private float _delayMax;
    
        [Space]
        [SerializeField] protected float _alphaStart;
        [SerializeField] protected float _alphaEnd;
        
        [Space]
        [SerializeField] private Vector3 _scaleStart;
        [SerializeField] private Vector3 _scaleEnd;
        [Space]
        [SerializeField] private bool _lerpClamped = true;

        private Graphic _graphic;
        
        protected virtual void SetInitValues()
        {
            SetValues(0);
        }

        protected override void Awake()
        {
            _graphic = GetComponent<Graphic>();
            base.Awake();
        }
        
        public override void Play()
        {
            SetInitValues();
            Path?.StopPath();
            Path = org.ElvoMex.Core.Path.CPath.Create();
            
            // The delay applies only when both bounds are positive; a zero bound starts the tween
            // at once.
            if (_delayMin > 0 && _delayMax > 0)
            {
                Path.Wait(Random.Range(_delayMin, _delayMax));   
            }
            
            EasingTools.GetEasingFunc(easingType).Invoke(Path, time, 0f, durationCurve, 
                (f) =>
            {
                // The blend curve's value at the eased progress f is the factor SetValues
                // receives.
                SetValuesWithLog(blend.Evaluate(f), f);
            });
            // Each loop restarts from SetInitValues and draws a new random delay.
            if (loop) Path.Action(Play);
        }

        protected override void SetValues(float f)
        {
            // Alpha is clamped to 0..1 even when the factor overshoots, while the unclamped scale
            // branch below is not.
            _graphic.color = _graphic.color.SetA(Mathf.Clamp01(Mathf.Lerp(_alphaStart, _alphaEnd, f)));
            
            if (_lerpClamped)
            {
                // Vector3.Lerp clamps the factor to 0..1, so a curve overshoot never moves the
                // scale past the end value.
                transform.localScale = Vector3.Lerp(_scaleStart, _scaleEnd, f);   
            }else
            {
                // The same blend without clamping. With start scale 1, end scale 2 and factor 1.2,
                // each axis becomes 1.2*2 - 0.2*1 = 2.2.
                transform.localScale = new Vector3(f * _scaleEnd.x  + (1 - f) * _scaleStart.x,
                    f * _scaleEnd.y  + (1 - f) * _scaleStart.y,
                    f * _scaleEnd.z + (1 - f) * _scaleStart.z) ;
            }
        }
    }
}
