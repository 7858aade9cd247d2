// Stand-in for Mono.Android's Paint text settings (no Android here): the font and size text is drawn with; the
// stand-in's font rises a text size above the baseline and sinks a fifth of one below it.
namespace Android.Graphics
{
    public partial class Paint
    {
        public Typeface Typeface { get; private set; }

        public float TextSize { get; set; }

        public Typeface SetTypeface(Typeface typeface)
        {
            Typeface = typeface;
            return typeface;
        }

        public FontMetricsInt GetFontMetricsInt()
        {
            return new FontMetricsInt { Ascent = -(int)System.Math.Round(TextSize), Descent = (int)System.Math.Round(TextSize / 5) };
        }

        public class FontMetricsInt : Java.Lang.Object
        {
            public int Ascent { get; set; }

            public int Descent { get; set; }
        }
    }
}
