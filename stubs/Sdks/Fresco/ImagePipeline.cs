// Stand-in for Fresco's image pipeline configuration and requests (Com.Facebook.Imagepipeline): plain, they keep what
// they are built with; nothing is fetched.
using Android.Content;

namespace Com.Facebook.Imagepipeline.Core
{
    public class ImagePipelineConfig : Java.Lang.Object
    {
        ImagePipelineConfig(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public static Builder NewBuilder(Context context) => new Builder(context);

        public class Builder : Java.Lang.Object
        {
            readonly Context context;

            internal Builder(Context context)
            {
                this.context = context;
            }

            /// <summary>
            /// Builds a config that holds only the context. Fresco's builder also carries the
            /// pipeline's other settings and defaults, and this stub has none of them.
            /// </summary>
            public ImagePipelineConfig Build() => new ImagePipelineConfig(context);
        }
    }
}

namespace Com.Facebook.Imagepipeline.Request
{
    public class ImageRequest : Java.Lang.Object
    {
        internal ImageRequest(Android.Net.Uri sourceUri, bool progressiveRenderingEnabled)
        {
            SourceUri = sourceUri;
            ProgressiveRenderingEnabled = progressiveRenderingEnabled;
        }

        public Android.Net.Uri SourceUri { get; }

        public bool ProgressiveRenderingEnabled { get; }
    }

    public class ImageRequestBuilder : Java.Lang.Object
    {
        Android.Net.Uri source;
        bool progressive;

        public static ImageRequestBuilder NewBuilderWithSource(Android.Net.Uri uri) => new ImageRequestBuilder { source = uri };

        public ImageRequestBuilder SetProgressiveRenderingEnabled(bool enabled)
        {
            progressive = enabled;
            return this;
        }

        public ImageRequest Build() => new ImageRequest(source, progressive);
    }
}
