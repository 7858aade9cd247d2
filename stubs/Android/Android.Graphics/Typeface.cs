// Stand-in for Mono.Android's Android.Graphics.Typeface (no Android here): a font, handed from view to view; nothing
// is drawn with it.
namespace Android.Graphics
{
    public partial class Typeface : Java.Lang.Object
    {
        internal Typeface()
        {
        }

        public static Typeface Default { get; } = new Typeface();
    }
}
