// Stand-in for ExoPlayer's media sources, track selection and data sources (Com.Google.Android.Exoplayer2.*): a media
// source is its URI, of its kind (DASH or a progressive file); nothing is loaded from the network, so the factories,
// the bandwidth meter and the listeners have nothing to do.
using Android.Content;
using Android.OS;
using Com.Google.Android.Exoplayer2.Upstream;

namespace Com.Google.Android.Exoplayer2.Source
{
    public interface IMediaSource
    {
        global::Android.Net.Uri Uri { get; }

        void AddEventListener(Handler handler, IMediaSourceEventListener eventListener);
    }

    /// <summary>Hears of a source's loads; the stand-in loads nothing over the network, so it tells nothing.</summary>
    public interface IMediaSourceEventListener
    {
    }

    public abstract partial class MediaSourceBase : Java.Lang.Object, IMediaSource
    {
        protected MediaSourceBase(global::Android.Net.Uri uri)
        {
            Uri = uri;
        }

        public global::Android.Net.Uri Uri { get; }

        public void AddEventListener(Handler handler, IMediaSourceEventListener eventListener)
        {
        }
    }

    /// <summary>A progressive file (mp4, webm, ...).</summary>
    public partial class ExtractorMediaSource : MediaSourceBase
    {
        ExtractorMediaSource(global::Android.Net.Uri uri)
            : base(uri)
        {
        }

        public partial class Factory : Java.Lang.Object
        {
            public Factory(IDataSourceFactory dataSourceFactory)
            {
            }

            public ExtractorMediaSource CreateMediaSource(global::Android.Net.Uri uri) => new ExtractorMediaSource(uri);
        }
    }

    public partial class MediaSourceMediaPeriodId : Java.Lang.Object
    {
    }

    public partial class MediaSourceEventListenerLoadEventInfo : Java.Lang.Object
    {
    }

    public partial class MediaSourceEventListenerMediaLoadData : Java.Lang.Object
    {
    }

    public partial class TrackGroupArray : Java.Lang.Object
    {
    }
}

namespace Com.Google.Android.Exoplayer2.Source.Dash
{
    /// <summary>A DASH stream (its manifest's URI).</summary>
    public partial class DashMediaSource : MediaSourceBase
    {
        DashMediaSource(global::Android.Net.Uri uri)
            : base(uri)
        {
        }

        public partial class Factory : Java.Lang.Object
        {
            public Factory(DefaultDashChunkSource.Factory chunkSourceFactory, IDataSourceFactory manifestDataSourceFactory)
            {
            }

            public DashMediaSource CreateMediaSource(global::Android.Net.Uri uri) => new DashMediaSource(uri);
        }
    }

    public partial class DefaultDashChunkSource : Java.Lang.Object
    {
        public partial class Factory : Java.Lang.Object
        {
            public Factory(IDataSourceFactory dataSourceFactory)
            {
            }
        }
    }
}

namespace Com.Google.Android.Exoplayer2.Trackselection
{
    public partial class AdaptiveTrackSelection : Java.Lang.Object
    {
        public partial class Factory : Java.Lang.Object
        {
            public Factory(DefaultBandwidthMeter bandwidthMeter)
            {
            }
        }
    }

    public partial class DefaultTrackSelector : Java.Lang.Object
    {
        public DefaultTrackSelector(AdaptiveTrackSelection.Factory adaptiveTrackSelectionFactory)
        {
        }
    }

    public partial class TrackSelectionArray : Java.Lang.Object
    {
    }
}

namespace Com.Google.Android.Exoplayer2.Upstream
{
    public interface IDataSourceFactory
    {
    }

    /// <summary>Hears the bandwidth measured; the stand-in loads nothing, so it measures nothing.</summary>
    public interface IBandwidthMeterEventListener
    {
        void OnBandwidthSample(int elapsedMs, long bytes, long bitrate);
    }

    public partial class DefaultBandwidthMeter : Java.Lang.Object
    {
        DefaultBandwidthMeter()
        {
        }

        public partial class Builder : Java.Lang.Object
        {
            public Builder SetEventListener(Handler eventHandler, IBandwidthMeterEventListener eventListener) => this;

            public DefaultBandwidthMeter Build() => new DefaultBandwidthMeter();
        }
    }

    /// <summary>Loads over HTTP with that user agent.</summary>
    public partial class DefaultHttpDataSourceFactory : Java.Lang.Object, IDataSourceFactory
    {
        public DefaultHttpDataSourceFactory(string userAgent)
            : this(userAgent, null)
        {
        }

        public DefaultHttpDataSourceFactory(string userAgent, DefaultBandwidthMeter listener)
        {
        }
    }

    /// <summary>Loads files and content itself, and URLs through its base factory.</summary>
    public partial class DefaultDataSourceFactory : Java.Lang.Object, IDataSourceFactory
    {
        public DefaultDataSourceFactory(Context context, DefaultBandwidthMeter listener, IDataSourceFactory baseDataSourceFactory)
        {
        }
    }
}
