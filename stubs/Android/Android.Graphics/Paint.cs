// Stand-in for Mono.Android's Android.Graphics.Paint (no Android here): how a Canvas draws a bitmap, and its flags.
using System;

namespace Android.Graphics
{
    [Flags]
    public enum PaintFlags
    {
        AntiAlias = 1,
        FilterBitmap = 2,
        StrikeThruText = 16,
    }

    public partial class Paint : Java.Lang.Object
    {
        public PaintFlags Flags { get; set; }
    }
}
