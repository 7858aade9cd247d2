/*
 * Android renderer registered for the Xamarin.Forms Editor. Once an element is set, it attaches a
 * GlobalListener to the view tree's global layout events. When a HitboxEffectImp is registered, it
 * hands all touch handling to that effect. The listener is created in OnElementChanged through
 * InitializeListener and is removed and disposed in Dispose, so it lives as long as the renderer.
 */
using System;
using Sybenia.Mobile.Droid.Native.Listeners;
using Sybenia.Mobile.Droid.Xaml.Effects.Hitbox;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Editor), typeof(Sybenia.Mobile.Droid.Renderers.Base.Controls.EditorRendererWrapper))]

namespace Sybenia.Mobile.Droid.Renderers.Base.Controls
{
    public class EditorRendererWrapper : EditorRenderer
    {
        private GlobalListener globalListener;

        private HitboxEffectImp _gestureEffect;

        public EditorRendererWrapper(Android.Content.Context context) : base(context)
        {
        }

        public EditorRendererWrapper(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                InitializeListener();
            }
        }

        protected override void OnRegisterEffect(PlatformEffect effect)
        {
            base.OnRegisterEffect(effect);

            if (effect is HitboxEffectImp hitBoxEffect)
            {
                _gestureEffect = hitBoxEffect;
            }
        }

        /// <summary>
        /// When a HitboxEffectImp has been registered, its TouchEvent result is returned and the
        /// base editor touch handling is skipped entirely.
        /// </summary>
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
            // The listener is removed from the ViewTreeObserver before it is disposed, so the
            // observer does not call into a disposed listener; nulling the field makes a second
            // Dispose call skip this block.
            if (globalListener != null)
            {
                ViewTreeObserver.RemoveOnGlobalLayoutListener(globalListener);
                globalListener.Dispose();
                globalListener = null;
            }

            _gestureEffect = null;
        }

        private void InitializeListener()
        {
            // A listener left from an earlier element is disposed before the new one is built. The
            // new listener gets this view and the context as an Activity, which is null when the
            // context is not an Activity.
            globalListener?.Dispose();
            globalListener = new GlobalListener(this, Context as Android.App.Activity);
            ViewTreeObserver.AddOnGlobalLayoutListener(globalListener);
        }
    }
}
