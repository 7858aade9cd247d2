/*
 * Hosts a Xamarin.Forms element's native renderer view as the only child of an Android ViewGroup,
 * so the element can be a RecyclerView item. SetParent attaches the element to its Forms parent
 * and records the orientation. OnMeasure later reads that orientation to pick a sizing mode.
 * OnLayout converts the pixel bounds to Forms units and lays the element out to fill them.
 */
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Sybenia.Mobile.Droid.Native.Extensions;

namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
    public class ACellWrapper : ViewGroup
    {
        readonly IVisualElementRenderer _content;
        /// <summary>
        /// Fixed row height in Forms units. It stays 0 with the shorter constructors, so
        /// MeasureDefaultMode measures the content instead.
        /// </summary>
        readonly double _desiredHeight;
        bool _isHorizontal;
        public VisualElement XFView { get; }
        public int ViewType { get; }
        public ViewCell ViewCell { get; }

        public ACellWrapper(Context context, IVisualElementRenderer view, int viewType) : base(context)
        {
            _content = view;
            ViewType = viewType;
            XFView = _content.Element;

            AddView(_content.View);
        }

        public ACellWrapper(Context context, IVisualElementRenderer view, int viewType, ViewCell viewCell) : this(context, view, viewType)
        {
            ViewCell = viewCell;
        }

        public ACellWrapper(Context context, IVisualElementRenderer view, int viewType, ViewCell viewCell, double desiredHeight) : this(context, view, viewType)
        {
            _desiredHeight = desiredHeight;
            ViewCell = viewCell;
        }

        /// <summary>
        /// A ViewCell takes the context when present; only without one does the wrapped element get
        /// it directly.
        /// </summary>
        public void SetBindingContext(object context)
        {
            if (ViewCell != null)
            {
                ViewCell.BindingContext = context;
            }
            else if (XFView != null)
            {
                XFView.BindingContext = context;
            }
        }

        /// <summary>
        /// A parent is set only where none exists yet, so reusing a wrapper never re-parents it. If
        /// the ViewCell is missing or already has a parent, the wrapped element is tried instead.
        /// The orientation flag is stored on every call.
        /// </summary>
        public void SetParent(Element parent, bool isHorizontal)
        {
            _isHorizontal = isHorizontal;
            if (ViewCell != null && ViewCell.Parent == null)
            {
                ViewCell.Parent = parent;
            }
            else if (XFView != null && XFView.Parent == null)
            {
                XFView.Parent = parent;
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            if (_content == null)
            {
                return;
            }

            Context context = Context;
            double width = context.FromPixels(r - l);
            double height = context.FromPixels(b - t);

            // Fills the whole cell from its origin, then has the renderer apply the new bounds to
            // its native views.
            Xamarin.Forms.Layout.LayoutChildIntoBoundingRegion(_content.Element, new Rectangle(0, 0, width, height));
            _content.UpdateLayout();
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (_content == null)
            {
                SetMeasuredDimension(0, 0);
                return;
            }

            if (_isHorizontal)
            {
                MeasureCarouselMode();
            }
            else
            {
                MeasureDefaultMode(widthMeasureSpec);
            }
        }

        private void MeasureCarouselMode()
        {
            VisualElement content = _content.Element;
            Context context = Context;

            // The measure specs are ignored here. The element's parent must be a VisualElement,
            // and its current Forms width and height, converted to pixels, become the cell size.
            int width = (int)context.ToPixels((content.Parent as VisualElement).Width);
            int height = (int)context.ToPixels((content.Parent as VisualElement).Height);

            SetMeasuredDimension(width, height);
        }

        private void MeasureDefaultMode(int widthMeasureSpec)
        {
            VisualElement content = _content.Element;
            Context context = Context;

            int width = MeasureSpecFactory.GetSize(widthMeasureSpec);
            int height = 0;

            // A desired height below 1 counts as unset. The element is then measured at the cell
            // width with unbounded height, margins included. Its laid-out Height is used over the
            // requested height when it is already positive.
            if (_desiredHeight < 1)
            {
                SizeRequest size = content.Measure(context.FromPixels(width), double.PositiveInfinity, MeasureFlags.IncludeMargins);
                height = (int)context.ToPixels(content.Height > 0 ? content.Height : size.Request.Height);
            }
            else
            {
                height = (int)context.ToPixels(_desiredHeight);
            }

            SetMeasuredDimension(width, height);
        }
    }
}
