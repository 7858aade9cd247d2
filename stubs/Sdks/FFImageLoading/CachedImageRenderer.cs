// Stand-in for FFImageLoading.Forms' Android renderer start (CachedImageRenderer.Init): it keeps whether the fast
// renderer was asked for.
namespace FFImageLoading.Forms.Platform
{
    public partial class CachedImageRenderer
    {
        public static bool IsInitialized { get; private set; }

        public static bool? FastRendererEnabled { get; private set; }

        public static void Init(bool? enableFastRenderer)
        {
            FastRendererEnabled = enableFastRenderer;
            IsInitialized = true;
        }
    }
}
