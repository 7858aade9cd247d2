// Stand-in for ExoPlayer's UI views (Com.Google.Android.Exoplayer2.UI): a player view shows its player's video (nothing
// is drawn here), scaled by its resize mode, under a controller that hides, telling its visibility listener.
using Android.Content;
using Android.Widget;

namespace Com.Google.Android.Exoplayer2.UI
{
    public partial class PlayerView : FrameLayout
    {
        PlayerControlView.IVisibilityListener visibilityListener;

        public PlayerView(Context context)
            : base(context)
        {
        }

        public SimpleExoPlayer Player { get; set; }

        public int ResizeMode { get; set; } = AspectRatioFrameLayout.ResizeModeFit;

        /// <summary>Shown at first, as a new player view's is.</summary>
        public bool IsControllerVisible { get; private set; } = true;

        public void SetControllerVisibilityListener(PlayerControlView.IVisibilityListener listener) => visibilityListener = listener;

        public void HideController()
        {
            if (IsControllerVisible)
            {
                IsControllerVisible = false;
                visibilityListener?.OnVisibilityChange(8); // View.GONE
            }
        }
    }

    public partial class PlayerControlView : FrameLayout
    {
        PlayerControlView(Context context)
            : base(context)
        {
        }

        public interface IVisibilityListener
        {
            void OnVisibilityChange(int visibility);
        }
    }

    public partial class AspectRatioFrameLayout : FrameLayout
    {
        public const int ResizeModeFit = 0;
        public const int ResizeModeFill = 3;
        public const int ResizeModeZoom = 4;

        AspectRatioFrameLayout(Context context)
            : base(context)
        {
        }
    }
}
