// Stand-in for Mono.Android's View background, outline, alpha and drawing (no Android here): a view keeps its
// background drawable and outline provider; Draw and the drawing cache draw what the view's OnDraw draws (an image
// view its image) into a SkiaSharp bitmap.
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public partial class View
    {
        public Drawable Background { get; set; }

        public float Alpha { get; set; } = 1f;

        public bool ClipToOutline { get; set; }

        public ViewOutlineProvider OutlineProvider { get; set; }

        /// <summary>The last BuildDrawingCache's picture of the view; null before one, or while the view has no size.</summary>
        public Bitmap DrawingCache { get; private set; }

        public void SetBackground(Drawable background)
        {
            Background = background;
        }

        public void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color);
        }

        /// <summary>Nothing is drawn until the host or a test draws the view.</summary>
        public void Invalidate()
        {
        }

        public void BuildDrawingCache()
        {
            DrawingCache = Width > 0 && Height > 0 ? Bitmap.CreateBitmap(Width, Height, Bitmap.Config.Argb8888) : null;
            if (DrawingCache != null)
            {
                Draw(new Canvas(DrawingCache));
            }
        }

        /// <summary>The view draws itself, then its children.</summary>
        public void Draw(Canvas canvas)
        {
            OnDraw(canvas);
            DispatchDraw(canvas);
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        protected virtual void DispatchDraw(Canvas canvas)
        {
        }
    }

    /// <summary>What gives a view its outline (the shape it clips to when ClipToOutline).</summary>
    public abstract class ViewOutlineProvider : Java.Lang.Object
    {
        public abstract void GetOutline(View view, Outline outline);
    }

    public partial class ViewGroup
    {
        /// <summary>Each child in order, through DrawChild.</summary>
        protected override void DispatchDraw(Canvas canvas)
        {
            for (var i = 0; i < ChildCount; i++)
            {
                DrawChild(canvas, GetChildAt(i), 0);
            }
        }
    }
}
