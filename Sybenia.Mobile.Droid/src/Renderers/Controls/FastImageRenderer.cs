/*
 * Shows an image with the Fresco drawee view and maps the control's source, aspect and corner
 * settings onto it. Init must configure Fresco before any renderer builds its view. A new element
 * configures aspect, rounding and source, and later property changes call the matching update.
 * Every update returns early once the _disposed flag is set during disposal.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Net;
using Com.Facebook.Drawee.Backends.Pipeline;
using Com.Facebook.Drawee.Controller;
using Com.Facebook.Drawee.Drawable;
using Com.Facebook.Drawee.Generic;
using Com.Facebook.Drawee.Interfaces;
using Com.Facebook.Imagepipeline.Core;
using Com.Facebook.Imagepipeline.Request;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Droid.Native.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using FrescoAspect = Android.Widget.ImageView.ScaleType;
using FrescoView = Com.Facebook.Drawee.View.SimpleDraweeView;
using JObject = Java.Lang.Object;

[assembly: ExportRenderer(typeof(FastImage), typeof(Sybenia.Mobile.Droid.Renderers.Controls.FastImageRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Controls
{
    public sealed class FastImageRenderer : ViewRenderer<FastImage, FrescoView>, IControllerListener
    {
        private bool _disposed;

        public FastImageRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// This builds default pipeline and drawee configurations. Fresco must be initialised with
        /// a context before any SimpleDraweeView is created.
        /// </summary>
        public static void Init(Context context)
        {
            ImagePipelineConfig imagePipelineConfig = ImagePipelineConfig.NewBuilder(context)
                .Build();
            DraweeConfig draweeConfig = DraweeConfig.NewBuilder().Build();
            Com.Facebook.Drawee.Backends.Pipeline.Fresco.Initialize(context, imagePipelineConfig, draweeConfig);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<FastImage> args)
        {
            base.OnElementChanged(args);
            if (Control == null)
            {
                SetNativeControl(CreateNativeControl());
            }

            if (args.OldElement != null)
            {
                // On element replacement only the old element's load is cancelled; the renderer
                // stays usable for the new element.
                CancelLoading();
            }

            if (args.NewElement != null)
            {
                ConfigureControl();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (_disposed)
            {
                return;
            }

            if (args.PropertyName == Image.SourceProperty.PropertyName)
            {
                UpdateSource();
            }
            else if (args.PropertyName == Image.AspectProperty.PropertyName)
            {
                UpdateAspect();
            }
            else if (args.PropertyName == FastImage.CornersRadiusProperty.PropertyName)
            {
                UpdateRoundingParams();
            }
            else
            {
                // Only properties this renderer does not map reach the base handler.
                base.OnElementPropertyChanged(sender, args);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && !_disposed)
            {
                _disposed = true;
                CancelLoading();
            }
        }

        #region Renderer Part

        protected override FrescoView CreateNativeControl()
        {
            return new FrescoView(Context);
        }

        private void ConfigureControl()
        {
            UpdateAspect();
            UpdateRoundingParams();
            // A null or empty source skips loading, so the view keeps whatever it showed before.
            if (!string.IsNullOrEmpty(Element.Source))
            {
                UpdateSource();
            }
        }

        private void UpdateRoundingParams()
        {
            if (_disposed)
            {
                return;
            }

            // The corner radius is converted from units to pixels, so 8 units at density 2.625
            // give 21 px. When RoundAsCircle is set, the image is drawn as a circle.
            var roundingParams = RoundingParams
                .FromCornersRadius(Context.ToPixels(Element.CornersRadius))
                .SetRoundAsCircle(Element.RoundAsCircle);
            Control.EGetHierarchy().RoundingParams = roundingParams;
        }

        private void UpdateAspect()
        {
            if (_disposed)
            {
                return;
            }

            // An Aspect value without a case leaves the current scale type unchanged.
            switch (Element.Aspect)
            {
                case Aspect.AspectFit:
                    Control.SetScaleType(FrescoAspect.FitCenter);
                    break;
                case Aspect.AspectFill:
                    Control.SetScaleType(FrescoAspect.CenterCrop);
                    break;
                case Aspect.Fill:
                    Control.SetScaleType(FrescoAspect.FitXy);
                    break;
            }
        }

        private void UpdateSource()
        {
            if (_disposed)
            {
                return;
            }

            CancelLoading();
            try
            {
                // Progressive requests need a full controller. It reuses the old controller where
                // it can and registers this renderer as its listener, and the plain path just sets
                // the URI.
                if (Element.ProgressiveJPEG)
                {
                    ImageRequest request = ImageRequestBuilder.NewBuilderWithSource(Android.Net.Uri.Parse(Element.Source))
                        .SetProgressiveRenderingEnabled(true)
                        .Build();
                    AbstractDraweeController controller = Com.Facebook.Drawee.Backends.Pipeline.Fresco.NewDraweeControllerBuilder()
                        .ESetOldController(Control.Controller)
                        .ESetImageRequest(request)
                        .ESetControllerListener(this)
                        .Build();

                    Control.Controller = controller;
                }
                else
                {
                    Control.SetImageURI(Element.Source);
                }
            }
            catch (Exception ex)
            {
                PrintConsoleHelper.PrintConsole(ex.ToString());
            }
        }

        #endregion Renderer Part

        #region Control Part

        private void CancelLoading()
        {
        }

#endregion Control Part

        #region IControllerListener Members

        void IControllerListener.OnFinalImageSet(string p0, JObject p1, Android.Graphics.Drawables.IAnimatable p2)
        {
            
        }

        void IControllerListener.OnIntermediateImageSet(string p0, JObject p1)
        {
        }

        void IControllerListener.OnRelease(string p0)
        {
        }

        void IControllerListener.OnSubmit(string p0, JObject p1)
        {
        }

        void IControllerListener.OnFailure(string p0, Java.Lang.Throwable p1)
        {
        }

        void IControllerListener.OnIntermediateImageFailed(string p0, Java.Lang.Throwable p1)
        {
        }

        #endregion IControllerListener Members
    }
}
