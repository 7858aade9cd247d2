// Stand-in for Mono.Android's ImageView image (no Android here): an image view keeps the drawable it shows and draws
// it over its whole size.
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Widget
{
    public partial class ImageView
    {
        public Drawable Drawable { get; private set; }

        public virtual void SetImageDrawable(Drawable drawable)
        {
            Drawable = drawable;
        }

        public virtual void SetImageBitmap(Bitmap bm)
        {
            SetImageDrawable(bm == null ? null : new BitmapDrawable(Context?.Resources, bm));
        }

        public virtual void SetImageResource(int resId)
        {
            SetImageBitmap(BitmapFactory.DecodeResource(Context.Resources, resId));
        }

        protected override void OnDraw(Canvas canvas)
        {
            Drawable?.Draw(canvas, new Rect(0, 0, Width, Height));
        }
    }
}
