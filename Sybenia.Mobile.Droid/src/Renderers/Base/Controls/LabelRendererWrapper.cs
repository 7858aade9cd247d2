/*
 * Android renderer registered for the Xamarin.Forms Label whose only addition is touch routing.
 * Once a HitboxEffectImp is registered on the label, every touch goes to that effect's TouchEvent
 * and the base label handling is bypassed; Dispose drops the reference afterwards.
 */
using Android.Content;
using Android.Runtime;
using Sybenia.Mobile.Droid.Xaml.Effects.Hitbox;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Label), typeof(Sybenia.Mobile.Droid.Renderers.Base.Controls.LabelRendererWrapper))]

namespace Sybenia.Mobile.Droid.Renderers.Base.Controls
{
    public class LabelRendererWrapper : LabelRenderer
    {
        private HitboxEffectImp _gestureEffect;

        public LabelRendererWrapper(Context context) : base(context)
        {
        }

        public LabelRendererWrapper(System.IntPtr javaReference, JniHandleOwnership transfer)
        {
        }

        /// <summary>
        /// Only a hitbox effect is kept, and when several are registered the last one wins.
        /// </summary>
        protected override void OnRegisterEffect(PlatformEffect effect)
        {
            base.OnRegisterEffect(effect);

            if (effect is HitboxEffectImp hitBoxEffect)
            {
                _gestureEffect = hitBoxEffect;
            }
        }

        public override bool OnTouchEvent(Android.Views.MotionEvent e)
        {
            if (_gestureEffect != null)
            {
                return _gestureEffect.TouchEvent(e);
            }

            return base.OnTouchEvent(e);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _gestureEffect = null;
        }
    }
}
