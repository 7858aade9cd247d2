// Stand-in for Mono.Android's Bitmap.Recycle (no Android here): a recycled bitmap has given its pixels back. (The
// device services' Bitmap stand-in may bring the same members: then this file goes.)
namespace Android.Graphics
{
    public sealed partial class Bitmap : Java.Lang.Object
    {
        public bool IsRecycled { get; private set; }

        public void Recycle()
        {
            IsRecycled = true;
        }
    }
}
