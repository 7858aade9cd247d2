/*
 * Optionally stops a Xamarin.Forms WebView from scrolling on Android by attaching a touch listener
 * that swallows drag gestures. The setting is read once at attach, and the listener is removed and
 * released at detach.
 */
using Android.Views;
using Android.Webkit;
using Sybenia.Mobile.Core.Xaml.Effects;
using Xamarin.Forms.Internals;
using XWebView = Xamarin.Forms.WebView;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.Customize.CustomWebViewEffectImp), "CustomWebViewEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.Customize
{
    public class CustomWebViewEffectImp : AbstractEffect<CustomWebViewEffect, XWebView, WebView>
    {
        private TouchListener touchListener;
        protected override void OnAttached()
        {
            base.OnAttached();

            // DisableScroll is copied once, so later changes to the effect's value do not reach
            // this listener.
            touchListener = new TouchListener();
            touchListener.DisableScroll = effect._DisableScroll;
            control.SetOnTouchListener(touchListener);
        }

        protected override void OnDetached()
        {
            base.OnDetached();
            if (touchListener != null)
            {
                // The view drops its reference to the listener before the Java peer is disposed.
                control.SetOnTouchListener(null);
                touchListener.Dispose();
                touchListener = null;
            }
           
        }

        /// <summary>
        /// Derives from Java.Lang.Object so that it can implement the Java touch-listener
        /// interface.
        /// </summary>
        private class TouchListener : Java.Lang.Object, View.IOnTouchListener
        {
            public bool DisableScroll { get; set; }

            public bool OnTouch(View v, MotionEvent e)
            {
                // Returning true consumes Move events, so the page cannot be dragged; Down and Up
                // still reach it, so taps keep working.
                if (DisableScroll)
                    return e.Action == MotionEventActions.Move;

                // When scrolling is allowed, every touch goes on to the web view.
                return false;
            }
        }
    }
}
