// Stand-in for Mono.Android's Android.Views.GravityFlags and TextAlignment (no Android here): Android's values.
using System;

namespace Android.Views
{
    [Flags]
    public enum GravityFlags
    {
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Center = 17,
        Start = 8388611,
        End = 8388613,
    }

    public enum TextAlignment
    {
        Inherit = 0,
        Gravity = 1,
        TextStart = 2,
    }
}
