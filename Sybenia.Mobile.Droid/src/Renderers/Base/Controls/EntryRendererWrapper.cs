/*
 * Android renderer registered for the Xamarin.Forms Entry. It strips the native EditText's
 * background and padding, hooks a GlobalListener into global layout events and routes touches to a
 * HitboxEffectImp when one is registered. The listener is created once the native control exists,
 * added again on every attach to a window and removed on detach, so it follows the view across
 * window changes. Dispose only drops the effect reference.
 */
using Android.Support.V4.Content;
using Android.Text;
using Sybenia.Mobile.Droid.Native.Listeners;
using Sybenia.Mobile.Droid.Xaml.Effects.Hitbox;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Entry), typeof(Sybenia.Mobile.Droid.Renderers.Base.Controls.EntryRendererWrapper))]

namespace Sybenia.Mobile.Droid.Renderers.Base.Controls
{
    public class EntryRendererWrapper : EntryRenderer
    {
        private GlobalListener globalListener;
        private HitboxEffectImp _gestureEffect;

        public EntryRendererWrapper(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
        {
        }

        public EntryRendererWrapper(Android.Content.Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Entry> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                // This is a direct cast: a null Control stays null and is skipped below, while a
                // control that is not a FormsEditText throws InvalidCastException.
                var nativeEditText = (FormsEditText)Control;

                if (nativeEditText != null)
                {
                    // A transparent background, zero relative padding and no extra font padding
                    // leave the text without the native field's own decoration and spacing.
                    nativeEditText.SetBackgroundColor(Android.Graphics.Color.Transparent);
                    nativeEditText.SetPaddingRelative(0, 0, 0, 0);
                    nativeEditText.SetIncludeFontPadding(false);
                    InitializeListener();
                }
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

        public override bool OnTouchEvent(Android.Views.MotionEvent e)
        {
            if (_gestureEffect != null)
            {
                return _gestureEffect.TouchEvent(e);
            }

            return base.OnTouchEvent(e);
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            // Removing before adding keeps a single registration when this observer already holds
            // the listener. A view can get a different ViewTreeObserver once attached, so the
            // listener is added again here.
            if (globalListener != null)
            {
                ViewTreeObserver.RemoveOnGlobalLayoutListener(globalListener);
                ViewTreeObserver.AddOnGlobalLayoutListener(globalListener);
            }
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();

            ViewTreeObserver.RemoveOnGlobalLayoutListener(globalListener);
        }

        protected override void Dispose(bool disposing)
        {
            // Clearing the reference means OnTouchEvent no longer forwards to the hitbox effect
            // and uses the base handling instead.
            _gestureEffect = null;
            base.Dispose(disposing);
        }

        private void InitializeListener()
        {
            globalListener?.Dispose();
            globalListener = new GlobalListener(this, Context as Android.App.Activity);
            ViewTreeObserver.AddOnGlobalLayoutListener(globalListener);
        }
    }
}
