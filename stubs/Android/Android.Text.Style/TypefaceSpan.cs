// Stand-in for Mono.Android's Android.Text.Style spans (no Android here): a span sets up the paint its run of text
// is measured and drawn with.
using System;
using Android.Graphics;
using Android.Runtime;

namespace Android.Text.Style
{
    public partial class TypefaceSpan : Java.Lang.Object
    {
        public TypefaceSpan(string family)
        {
        }

        protected TypefaceSpan(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public virtual void UpdateDrawState(TextPaint ds)
        {
        }

        public virtual void UpdateMeasureState(TextPaint paint)
        {
        }
    }

    public partial class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Color color)
        {
            ForegroundColor = color.ToArgb();
        }

        public int ForegroundColor { get; }
    }
}
