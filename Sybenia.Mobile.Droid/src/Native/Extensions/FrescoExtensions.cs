/*
 * Wraps Fresco builder and view calls that return base types, casting each result back to the
 * pipeline builder or generic hierarchy so chained calls stay typed. Each cast uses "as", so a
 * result of another type gives null instead of an exception.
 */
using Com.Facebook.Drawee.Backends.Pipeline;
using Com.Facebook.Drawee.Controller;
using Com.Facebook.Drawee.Generic;
using Com.Facebook.Drawee.Interfaces;
using Com.Facebook.Drawee.View;
using Com.Facebook.Imagepipeline.Request;

namespace Sybenia.Mobile.Droid.Native.Extensions
{
    public static class FrescoExtensions
    {
        public static PipelineDraweeControllerBuilder ESetOldController(
            this PipelineDraweeControllerBuilder self,
            IDraweeController controller)
            => self.SetOldController(controller) as PipelineDraweeControllerBuilder;

        public static PipelineDraweeControllerBuilder ESetImageRequest(
            this PipelineDraweeControllerBuilder self,
            ImageRequest imageRequest)
            => self.SetImageRequest(imageRequest) as PipelineDraweeControllerBuilder;

        public static PipelineDraweeControllerBuilder ESetControllerListener(
            this PipelineDraweeControllerBuilder self,
            IControllerListener controllerListener)
            => self.SetControllerListener(controllerListener) as PipelineDraweeControllerBuilder;

        /// <summary>
        /// Null when the view's hierarchy is not a GenericDraweeHierarchy.
        /// </summary>
        public static GenericDraweeHierarchy EGetHierarchy(this SimpleDraweeView self)
            => self.Hierarchy as GenericDraweeHierarchy;
    }
}
