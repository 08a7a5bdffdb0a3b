/*
 * Base for components that react to the vertical/horizontal flag kept in the model. On start it
 * subscribes to the change event and applies the model's current value. Subclasses override the
 * two hooks to adjust themselves.
 */
using org.ElvoMex.Core;

namespace SolreTec.Orientation
{
    public class AGameOrientationObject : Binder
    {
        protected bool IsVertical { get; private set; }
        
        protected override void BindOnStart()
        {
            base.BindOnStart();
            AutoBind<bool>("OnIsVerticalOrientationChanged", OnGameOrientationChanged);
            // Forced so that a hook runs once at start even though IsVertical already defaults to
            // false. With a false model value, an unforced call would return early and no hook
            // would run.
            SetGameOrientation(Model.Get("IsVerticalOrientation", false), true);
        }

        private void OnGameOrientationChanged(bool isVertical)
        {
            SetGameOrientation(isVertical, false);
        }

        private void SetGameOrientation(bool isVertical, bool force)
        {
            // Later events with an unchanged value are skipped, so a hook runs only on a real
            // switch.
            if (!force && isVertical == IsVertical) return;
            
            IsVertical = isVertical;
            if (isVertical)
            {
                OnSetVertical();
            }
            else
            {
                OnSetHorizontal();
            }
        }

        protected virtual void OnSetHorizontal()
        {
            
        }
        
        protected virtual void OnSetVertical()
        {
            
        }
    }
}
