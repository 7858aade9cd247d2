// Stand-in for Mono.Android's Display.Rotation (no Android here): the stand-in screen is upright until the host or a
// test turns it.
namespace Android.Views
{
    public partial class Display
    {
        public SurfaceOrientation Rotation { get; set; }
    }
}
