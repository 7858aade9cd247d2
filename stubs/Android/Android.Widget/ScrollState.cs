// Stand-in for Mono.Android's Android.Widget.ScrollState and Orientation (no Android here): a scrolling view's state
// and a layout's direction, with Android's values.
namespace Android.Widget
{
    public enum ScrollState
    {
        Idle = 0,
        TouchScroll = 1,
        Fling = 2,
    }

    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }
}
