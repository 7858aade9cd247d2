// Stand-in for Mono.Android's BitmapDrawable and Bitmap.Recycle (no Android here): a drawable showing a bitmap; a
// recycled bitmap gives its pixels back.
namespace Android.Graphics.Drawables
{
    public partial class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; }
    }
}
