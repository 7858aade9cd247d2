/*
 * Registers a Button renderer that keeps the last registered HitboxEffectImp and hands touches to
 * it in place of the standard button handling.
 */
using Android.Runtime;
using Android.Database;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Android.Views;
using Android.Content;
using Sybenia.Mobile.Droid.Xaml.Effects.Hitbox;


[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Button), typeof(Sybenia.Mobile.Droid.Renderers.Base.Controls.ButtonRendererWrapper))]

namespace Sybenia.Mobile.Droid.Renderers.Base.Controls
{
    public class ButtonRendererWrapper : ButtonRenderer
    {
        public ButtonRendererWrapper(Context context) : base(context)
        {
        }

        private HitboxEffectImp _effect;

        protected override void OnRegisterEffect(PlatformEffect effect)
        {
            base.OnRegisterEffect(effect);

            if (effect is HitboxEffectImp rgh)
                _effect = rgh;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Once an effect is registered, its result is returned directly and the base touch
            // handling is skipped, whatever the effect returns.
            if (_effect != null)
                return _effect.TouchEvent(e);

            return base.OnTouchEvent(e);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _effect = null;
        }
    }
}
