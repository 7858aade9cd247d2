// Stand-in for Fresco's drawee side (Com.Facebook.Drawee): Fresco.Initialize keeps the configs, a drawee view made
// before it throws (as on Android), and views, hierarchies and controllers keep what they are given; nothing is loaded
// or drawn.
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using Com.Facebook.Drawee.Controller;
using Com.Facebook.Drawee.Generic;
using Com.Facebook.Drawee.Interfaces;
using Com.Facebook.Imagepipeline.Core;
using Com.Facebook.Imagepipeline.Request;

namespace Com.Facebook.Drawee.Backends.Pipeline
{
    /// <summary>
    /// Keeps what Fresco's drawee setup is given and loads or draws nothing: Initialize stores the
    /// two configs (the context is ignored) and marks Fresco started, a SimpleDraweeView made
    /// before that throws, and the controller builder hands its request and listener to the
    /// controller it builds.
    /// </summary>
    public static class Fresco
    {
        public static bool HasBeenInitialized { get; private set; }

        public static ImagePipelineConfig ImagePipelineConfig { get; private set; }

        public static DraweeConfig DraweeConfig { get; private set; }

        public static void Initialize(Context context, ImagePipelineConfig imagePipelineConfig, DraweeConfig draweeConfig)
        {
            ImagePipelineConfig = imagePipelineConfig;
            DraweeConfig = draweeConfig;
            HasBeenInitialized = true;
        }

        public static PipelineDraweeControllerBuilder NewDraweeControllerBuilder() => new PipelineDraweeControllerBuilder();
    }

    public class DraweeConfig : Java.Lang.Object
    {
        DraweeConfig()
        {
        }

        public static Builder NewBuilder() => new Builder();

        public class Builder : Java.Lang.Object
        {
            internal Builder()
            {
            }

            public DraweeConfig Build() => new DraweeConfig();
        }
    }

    public class PipelineDraweeControllerBuilder : AbstractDraweeControllerBuilder
    {
        internal PipelineDraweeControllerBuilder()
        {
        }

        public override AbstractDraweeController Build() => new PipelineDraweeController(ImageRequest, ControllerListener);
    }

    public class PipelineDraweeController : AbstractDraweeController
    {
        internal PipelineDraweeController(ImageRequest imageRequest, IControllerListener controllerListener)
            : base(imageRequest, controllerListener)
        {
        }
    }
}

namespace Com.Facebook.Drawee.Controller
{
    public interface IControllerListener
    {
        void OnFinalImageSet(string id, Java.Lang.Object imageInfo, IAnimatable animatable);

        void OnIntermediateImageSet(string id, Java.Lang.Object imageInfo);

        void OnRelease(string id);

        void OnSubmit(string id, Java.Lang.Object callerContext);

        void OnFailure(string id, Java.Lang.Throwable throwable);

        void OnIntermediateImageFailed(string id, Java.Lang.Throwable throwable);
    }

    public abstract class AbstractDraweeControllerBuilder : Java.Lang.Object
    {
        public IDraweeController OldController { get; private set; }

        public ImageRequest ImageRequest { get; private set; }

        public IControllerListener ControllerListener { get; private set; }

        public AbstractDraweeControllerBuilder SetOldController(IDraweeController oldController)
        {
            OldController = oldController;
            return this;
        }

        public AbstractDraweeControllerBuilder SetImageRequest(ImageRequest imageRequest)
        {
            ImageRequest = imageRequest;
            return this;
        }

        public AbstractDraweeControllerBuilder SetControllerListener(IControllerListener controllerListener)
        {
            ControllerListener = controllerListener;
            return this;
        }

        public abstract AbstractDraweeController Build();
    }

    public abstract class AbstractDraweeController : Java.Lang.Object, IDraweeController
    {
        protected AbstractDraweeController(ImageRequest imageRequest, IControllerListener controllerListener)
        {
            ImageRequest = imageRequest;
            ControllerListener = controllerListener;
        }

        public ImageRequest ImageRequest { get; }

        public IControllerListener ControllerListener { get; }
    }
}

namespace Com.Facebook.Drawee.Interfaces
{
    public interface IDraweeController
    {
    }
}

namespace Com.Facebook.Drawee.Generic
{
    public class GenericDraweeHierarchy : Java.Lang.Object
    {
        public RoundingParams RoundingParams { get; set; }
    }

    public class RoundingParams : Java.Lang.Object
    {
        RoundingParams()
        {
        }

        public float CornersRadius { get; private set; }

        public bool RoundAsCircle { get; private set; }

        public static RoundingParams FromCornersRadius(float radius) => new RoundingParams { CornersRadius = radius };

        public RoundingParams SetRoundAsCircle(bool roundAsCircle)
        {
            RoundAsCircle = roundAsCircle;
            return this;
        }
    }
}

namespace Com.Facebook.Drawee.View
{
    public class SimpleDraweeView : ImageView
    {
        public SimpleDraweeView(Context context)
            : base(context)
        {
            if (!Backends.Pipeline.Fresco.HasBeenInitialized)
            {
                // Fresco on Android fails here with a NullPointerException carrying this message;
                // this stub throws InvalidOperationException instead.
                throw new InvalidOperationException("SimpleDraweeView was not initialized!");
            }
        }

        /// <summary>A GenericDraweeHierarchy, typed as Fresco's binding types it.</summary>
        public Java.Lang.Object Hierarchy { get; } = new GenericDraweeHierarchy();

        public IDraweeController Controller { get; set; }

        public Android.Net.Uri ImageUri { get; private set; }

        public void SetImageURI(string uriString)
        {
            // Only the URI is kept; Fresco builds and sets a new controller for it, but here
            // Controller stays as it was.
            ImageUri = Android.Net.Uri.Parse(uriString);
        }
    }
}

namespace Com.Facebook.Drawee.Drawable
{
    /// <summary>Fresco's scaling helpers; FastImageRenderer imports the namespace and calls nothing of it.</summary>
    public static class ScalingUtils
    {
    }
}
