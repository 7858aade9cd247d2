/*
 * Text span that applies a given Typeface object, not a font family name, when text is drawn and
 * measured. The base span gets an empty family.
 */
using System;

using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;

namespace Sybenia.Mobile.Droid.Native.Controls
{
    public class RichTypefaceSpan : TypefaceSpan
    {
        readonly Typeface typeface;

        /// <summary>
        /// JNI wrapping constructor; the typeface field stays null here.
        /// </summary>
        public RichTypefaceSpan(IntPtr intPtr, JniHandleOwnership handleOwnership) : base(intPtr, handleOwnership)
        {
        }

        public RichTypefaceSpan(Typeface type) : base(string.Empty)
        {
            this.typeface = type;
        }

        public override void UpdateDrawState(TextPaint ds)
        {
            ds.SetTypeface(this.typeface);
        }

        public override void UpdateMeasureState(TextPaint paint)
        {
            paint.SetTypeface(this.typeface);
        }
    }
}
