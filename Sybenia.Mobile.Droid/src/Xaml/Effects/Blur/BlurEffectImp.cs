/*
 * Blurs either the element's own image or the container's background. When the platform control is
 * an ImageView, it waits for the image to load, either through the element's shared loading
 * handler or through the wrapper's BitmapDrawableChanged event. Whichever fires first runs
 * OnLoadingFinished once, which blurs the loaded bitmap and puts the result in the shown image
 * view. For any other view, the first element property change inserts a placeholder ImageView
 * behind the container's children. A pre-draw listener then blurs that view's drawing cache and
 * sets the result as both its image and the container background. isApplyed keeps each setup to a
 * single run, and OnDetached removes the listener and event handlers.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Sybenia.Mobile.Core.Xaml.Effects;
using Xamarin.Forms;
using X.Forms.Core.Framework;

using BlurEffect = Sybenia.Mobile.Core.Xaml.Effects.BlurEffect;
using Sybenia.Mobile.Droid.Renderers.Base.Controls;
using Sybenia.Mobile.Droid.Native.Extensions;
using Java.Lang;
using Sybenia.Mobile.Core.Xaml.Extensions;
using Android.OS;
using Android.Util;

[assembly: Xamarin.Forms.ExportEffect(typeof(Sybenia.Mobile.Droid.Xaml.Effects.Blur.BlurEffectImp), "BlurEffect")]

namespace Sybenia.Mobile.Droid.Xaml.Effects.Blur
{
    public class BlurEffectImp : AbstractEffect<BlurEffect, VisualElement, Android.Views.View>
    {
        /// <summary>
        /// Created only on the non-image path and inserted at index 0 of the container; the
        /// pre-draw listener is registered on its tree observer.
        /// </summary>
        ImageView internalImageView;
        PreDrawListenner preDrawListenner;
        ImageView currentImageView;
        bool isImageView;
        ViewGroup currentView;
        Context currentContext;
        /// <summary>
        /// Set once either path has finished its setup; both apply methods return early while it is
        /// true.
        /// </summary>
        bool isApplyed;
        ImageRendererWrapper imageRendererWrapper;
        ImageLoadingHandlerEffect handlerEffect;

        protected override void OnAttached()
        {
            base.OnAttached();
            if (Control is ImageView v) {
                currentImageView = v;
                imageRendererWrapper = Container as ImageRendererWrapper;
                // The first of this event or the loader's LoadingFinished triggers the blur;
                // OnLoadingFinished then unsubscribes from both.
                imageRendererWrapper.BitmapDrawableChanged += OnBitmapDrawableChanged;
                currentContext = Control.Context;
                ApplyImageBlur();
            } else {
                // If Container is null, currentContext stays null, and ApplyBlur returns at its
                // guard without setting anything up.
                currentView = Container;
                currentContext = currentView?.Context;
            }
        }

        protected override void OnElementPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);
            // Every property change lands here, so the non-image path is set up on the first
            // change after attach; the guards in ApplyBlur turn later calls into no-ops.
            ApplyBlur();
        }

        protected override void OnDetached()
        {
            base.OnDetached();
            if (preDrawListenner != null) {
                // The listener was added to internalImageView's tree observer, so it is removed
                // from that same observer.
                internalImageView.ViewTreeObserver.RemoveOnPreDrawListener(preDrawListenner);
                preDrawListenner?.Dispose();
                preDrawListenner = null;
            }
            if (handlerEffect != null) {
                handlerEffect.LoadingFinished -= OnLoadingFinished;
            }
            if (imageRendererWrapper != null) {
                imageRendererWrapper.BitmapDrawableChanged -= OnBitmapDrawableChanged;
            }
        }

        void ApplyImageBlur()
        {
            // Marking isImageView before the handler lookup also makes ApplyBlur skip the
            // container path for this element.
            if (isApplyed) {
                return;
            }
            isImageView = true;
            // Reuses the loading handler already attached to the element by ImageUrlEffect, or
            // attaches a new one, so both effects observe the same load.
            handlerEffect = ImageUrlEffect.GetLoadingHandlerEffect(element);
            if (handlerEffect == null) {
                handlerEffect = ImageUrlEffect.SetLoadingHandlerEffect(element, new ImageLoadingHandlerEffect());
            }
            if (handlerEffect != null) {
                // An image that finished loading before attach would never raise LoadingFinished
                // again, so it is blurred immediately.
                if (handlerEffect.IsFinished) {
                    OnLoadingFinished();
                } else {
                    handlerEffect.LoadingFinished += OnLoadingFinished;
                }
                // The effect is marked applied only when a handler was obtained.
                isApplyed = true;
            }
        }

        void ApplyBlur()
        {
            if (isImageView || currentContext == null || isApplyed) {
                return;
            }
            Container.LayoutChange += OnContainerLayoutChange;
            internalImageView = new ImageView(Container.Context);
            // Index 0 places the new view first in the container's drawing order, behind the
            // existing children.
            Container.AddView(internalImageView, 0);
            // This placeholder drawable is what the pre-draw listener captures and blurs.
            internalImageView.SetImageResource(Resource.Drawable.placeholder);
            preDrawListenner = new PreDrawListenner(currentContext, currentView, internalImageView, effect);
            internalImageView.ViewTreeObserver.AddOnPreDrawListener(preDrawListenner);
            isApplyed = true;
        }

        /// <summary>
        /// The default parameters let this method act as the LoadingFinished handler and also be
        /// called directly from ApplyImageBlur and OnBitmapDrawableChanged.
        /// </summary>
        void OnLoadingFinished(object sender = null, string e = null)
        {
            handlerEffect.LoadingFinished -= OnLoadingFinished;
            imageRendererWrapper.BitmapDrawableChanged -= OnBitmapDrawableChanged;
            var bmap = imageRendererWrapper?.BitmapDrawable?.Bitmap;
            // With no bitmap yet, nothing is blurred, and since both events are already
            // unsubscribed, no later retry happens.
            if (bmap == null) {
                return;
            }
            // Fixed radius for the image path; the container path instead takes its radius from
            // the effect.
            var radius = 25;
            var newBitmap = bmap.Fastblur(currentContext, radius);
            // The image effects may have swapped the wrapper's image view since attach: the one shown gets the blur.
            (imageRendererWrapper?.Control ?? currentImageView).SetImageBitmap(newBitmap);
        }

        void OnBitmapDrawableChanged(BitmapDrawable obj)
        {
            OnLoadingFinished();
        }

        void OnContainerLayoutChange(object sender, Android.Views.View.LayoutChangeEventArgs e)
        {
            // Keeps the inserted view at the container's new bounds so the captured cache matches
            // the container size.
            internalImageView.Layout(e.Left, e.Top, e.Right, e.Bottom);
            internalImageView.Measure(Container.MeasuredWidth, Container.MeasuredHeight);
        }

        private class PreDrawListenner : Java.Lang.Object, ViewTreeObserver.IOnPreDrawListener
        {
            private Context context;
            private ViewGroup view;
            private BlurEffect blurEffect;
            private bool blurAdded;
            private ImageView imageView;

            public PreDrawListenner(Context mContext, ViewGroup mView, ImageView image, BlurEffect effect)
            {
                this.context = mContext;
                this.view = mView;
                this.blurEffect = effect;
                this.imageView = image;
            }

            public bool OnPreDraw()
            {
                // The listener removes itself once the blur is built, so a draw before the
                // container is measured leaves it waiting for the next; blurAdded also guards
                // against a repeat.
                this.imageView.BuildDrawingCache();
                // DrawingCache can be null; Blur then returns before drawing, leaving blurAdded
                // false so a later pre-draw tries again.
                var map = this.imageView.DrawingCache;
                this.Blur(map);
                if (this.blurAdded)
                    this.imageView.ViewTreeObserver.RemoveOnPreDrawListener(this);
                // Returning true lets the current frame draw.
                return true;
            }

            void Blur(Bitmap bitmapToDraw)
            {
                if (this.blurAdded) {
                    return;
                }
                try {
                    // An unmeasured container returns without setting blurAdded, so the next
                    // pre-draw pass retries.
                    if (this.view.MeasuredWidth < 1 || this.view.MeasuredHeight < 1) {
                        return;
                    }
                    // Scale factor
                    var scaleF = 1f;
                    // Defaults to 20 when the effect value is zero or negative; otherwise it is
                    // truncated at the Fastblur call, e.g. 12.7 becomes 12.
                    var radius = this.blurEffect._BlurViewCornerRadius <= 0 ? 20 : (float)this.blurEffect._BlurViewCornerRadius;
                    // With scaleF at 1 the bitmap matches the container's measured size, e.g.
                    // 300×200 pixels.
                    var b = Bitmap.CreateBitmap((int)(this.view.MeasuredWidth / scaleF),
                            (int)(this.view.MeasuredHeight / scaleF),
                            Bitmap.Config.Argb8888);
                    var c = new Canvas(b);
                    c.Translate(-this.view.Left / scaleF, -this.view.Top / scaleF);
                    c.Scale(1 / scaleF, 1 / scaleF);
                    var paint = new Paint();
                    paint.Flags = PaintFlags.FilterBitmap;
                    if (bitmapToDraw == null) {
                        return;
                    }
                    c.DrawBitmap(bitmapToDraw, 0, 0, paint);
                    // The bitmap Fastblur returns for the captured cache replaces b, and that same
                    // bitmap becomes both the image and the container background.
                    b = Native.Extensions.ViewExtensions.Fastblur(bitmapToDraw, this.context, (int)radius);
                    this.imageView.SetImageBitmap(b);
                    this.view.Background = new BitmapDrawable(this.context.Resources, b);
                    this.blurAdded = true;
                }
                catch (System.Exception ex) {
                    Logger.DebugLogAsync($"{nameof(BlurEffectImp)}.{nameof(Blur)}.{ex}");
                }
            }
        }
    }
}
