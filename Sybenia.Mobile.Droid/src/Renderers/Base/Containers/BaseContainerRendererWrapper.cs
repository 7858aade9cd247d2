/*
 * A generic Forms renderer for container elements that routes each touch first to its children,
 * then to a registered hitbox effect, and then to the default handling. OnRegisterEffect keeps the
 * last HitboxEffectImp registered, and Dispose clears it. Touches are left unconsumed while the
 * native parent is fully transparent, disabled or not visible.
 */
using System;
using Android.Runtime;
using Android.Database;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using System.Drawing;
using System.Linq;
using Android.Content;
using Android.Views;
using Sybenia.Mobile.Droid.Native.Extensions;
using Sybenia.Mobile.Droid.Xaml.Effects.Hitbox;


namespace Sybenia.Mobile.Droid.Renderers.Base.Containers
{
    public class BaseContainerRendererWrapper<TVisualElement> : VisualElementRenderer<TVisualElement>
        where TVisualElement : VisualElement
    {
        public BaseContainerRendererWrapper(Context context) : base(context)
        {
        }

        private HitboxEffectImp _effect;

        protected override void OnRegisterEffect(PlatformEffect effect)
        {
            base.OnRegisterEffect(effect);

            var rgh = effect as HitboxEffectImp;
            if (rgh != null)
                _effect = rgh;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {

            // Returning false reports the event as unhandled, so the view neither scrolls nor
            // clicks while the parent is hidden or disabled.
            if (Parent is Android.Views.View parent && !IsEnabled(parent))
                return false;

            if (DispatchTouchTo(e))
                return true;
            // The effect counts only when TouchEvent returns true; a null effect falls through to
            // the base handling.
            if (_effect?.TouchEvent(e) == true)
                return true;

            return base.OnTouchEvent(e);
        }


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _effect = null;
        }

        bool IsEnabled(Android.Views.View view) => view.Alpha > 0 && view.Enabled && view.Visibility == ViewStates.Visible;
        private bool DispatchTouchTo(MotionEvent evnt)
        {
            for (var i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);

                int[] location = new int[2];
                child.GetLocationInWindow(location);
                int x = (int)evnt.RawX;
                int y = (int)evnt.RawY;
                var rect = new System.Drawing.Rectangle(location[0], location[1], child.Width, child.Height);

                // A child is offered the event only when the raw point lies outside that child's
                // window rectangle; the first child that reports it handled ends the loop.
                if (!rect.Contains(x, y) && child.OnTouchEvent(evnt))
                    return true;
            }

            return false;
        }
    }
}
