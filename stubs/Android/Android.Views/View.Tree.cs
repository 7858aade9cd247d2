// Stand-in for Mono.Android's View tree, measure, layout, focus and touch (no Android here): a view keeps its parent,
// bounds, measured size and focus; Measure and Layout call OnMeasure and OnLayout as Android does; nothing is drawn.
using Android.Content;
using Android.OS;

namespace Android.Views
{
    public partial class View
    {
        int measuredWidth;
        int measuredHeight;
        ViewTreeObserver viewTreeObserver;

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public IViewParent Parent { get; internal set; }

        public int Left { get; private set; }

        public int Top { get; private set; }

        public int Right { get; private set; }

        public int Bottom { get; private set; }

        public int Width => Right - Left;

        public int Height => Bottom - Top;

        /// <summary>Android's MEASURED_SIZE_MASK: state bits that came with a measure spec are masked off.</summary>
        public int MeasuredWidth => measuredWidth & 0x00FFFFFF;

        public int MeasuredHeight => measuredHeight & 0x00FFFFFF;

        public bool IsFocused { get; private set; }

        public bool VerticalScrollBarEnabled { get; set; }

        /// <summary>Null: the stand-in's views are in no window the system knows.</summary>
        public IBinder WindowToken => null;

        public ViewTreeObserver ViewTreeObserver => viewTreeObserver ?? (viewTreeObserver = new ViewTreeObserver());

        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(GetDefaultSize(0, widthMeasureSpec), GetDefaultSize(0, heightMeasureSpec));
        }

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            this.measuredWidth = measuredWidth;
            this.measuredHeight = measuredHeight;
        }

        public static int GetDefaultSize(int size, int measureSpec)
        {
            return MeasureSpec.GetMode(measureSpec) == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize(measureSpec);
        }

        /// <summary>Places the view in its parent, then its OnLayout runs and its layout change and tree's layout listeners hear of it.</summary>
        public virtual void Layout(int l, int t, int r, int b)
        {
            var (oldLeft, oldTop, oldRight, oldBottom) = (Left, Top, Right, Bottom);
            var changed = l != Left || t != Top || r != Right || b != Bottom;
            var oldSize = (Width, Height);
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
            if ((Width, Height) != oldSize) OnSizeChanged(Width, Height, oldSize.Width, oldSize.Height);
            OnLayout(changed, l, t, r, b);
            if (changed)
                OnLayoutChange(l, t, r, b, oldLeft, oldTop, oldRight, oldBottom);
            viewTreeObserver?.DispatchOnGlobalLayout();
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        /// <summary>The view's top left corner in its window: its place in each parent, added up.</summary>
        public void GetLocationInWindow(int[] location)
        {
            location[0] = location[1] = 0;
            for (View view = this; view != null; view = view.Parent as View)
            {
                location[0] += view.Left;
                location[1] += view.Top;
            }
        }

        protected virtual void OnAttachedToWindow()
        {
        }

        protected virtual void OnDetachedFromWindow()
        {
        }

        /// <summary>Takes the focus from whichever view of the same tree had it.</summary>
        public bool RequestFocus()
        {
            var root = this;
            while (root.Parent is View parent)
            {
                root = parent;
            }

            root.FindFocus()?.ClearFocus();
            IsFocused = true;
            return true;
        }

        public virtual void ClearFocus()
        {
            IsFocused = false;
        }

        /// <summary>The focused view in this view's tree, or null.</summary>
        public virtual View FindFocus()
        {
            return IsFocused ? this : null;
        }

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            return DispatchTouchToSelf(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            return ClickOnTouch(e);
        }

        /// <summary>Android's measure spec: a size and a mode in one int.</summary>
        public static class MeasureSpec
        {
            const int ModeMask = unchecked((int)0xC0000000);

            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & ~ModeMask) | ((int)mode & ModeMask);

            public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;

            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & ModeMask);
        }
    }

    public enum MeasureSpecMode
    {
        AtMost = int.MinValue,
        Unspecified = 0,
        Exactly = 1073741824,
    }

    /// <summary>What holds a view: its parent group.</summary>
    public partial interface IViewParent
    {
        IViewParent Parent { get; }
    }
}
