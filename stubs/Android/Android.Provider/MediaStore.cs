// Stand-in for Mono.Android's Android.Provider.MediaStore (no Android here): the camera's action and extra, and the
// media tables' URIs (no provider here serves them: see ContentResolver).
namespace Android.Provider
{
    public sealed partial class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";

        public sealed partial class Images
        {
            public sealed partial class Media
            {
                public static Net.Uri ExternalContentUri { get; } = Net.Uri.Parse("content://media/external/images/media");
            }
        }

        public sealed partial class Video
        {
            public sealed partial class Media
            {
                public static Net.Uri ExternalContentUri { get; } = Net.Uri.Parse("content://media/external/video/media");
            }
        }

        public sealed partial class Audio
        {
            public sealed partial class Media
            {
                public static Net.Uri ExternalContentUri { get; } = Net.Uri.Parse("content://media/external/audio/media");
            }
        }
    }
}
