/*
 * Fills a RecyclerView with Xamarin.Forms content for a FabGridView. Each item row hosts a
 * FastFabGridCell built from the grid's ItemTemplate, while header and footer rows host renderers
 * returned by delegates. Rows are wrapped in ViewHolderContainer views, which add the renderer's
 * native view as their child and lay out the Forms view to the container's bounds, converting
 * between pixels and dp. Selection is tracked across binding and clicks by the selected position
 * and the last selected cell, so rows rebound while scrolling show the right state.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Sybenia.Mobile.Droid.Native.Extensions;
using Xamarin.Forms;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Core.Helpers;
using Xamarin.Forms.Platform.Android;

namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
    public class FabRecyclerViewAdapter : BaseRecyclerViewAdapter, Android.Views.View.IOnClickListener
    {
        public delegate IVisualElementRenderer GetHeaderOrFooterNativeView();
        public delegate FastFabGridCell OnGetGridCell(DataTemplate dataTemplate, object bindingContext, VisualElement list);

        private readonly OnGetGridCell onGetGridCell;
        private readonly GetHeaderOrFooterNativeView getHeaderNativeView;
        private readonly GetHeaderOrFooterNativeView getFooterNativeView;

        private readonly RecyclerView currentRecyclerView;
        private readonly FabGridView fabGridView;
        private readonly DisplayMetrics displayMetrics;

        /// <summary>
        /// Ids for the header and footer rows. A value of 0 means not yet generated; once set, an
        /// id is reused on later calls.
        /// </summary>
        private long headerId;
        private long footerId;

        /// <summary>
        /// Adapter position of the selected row, or -1 when none; OnBindViewHolder reads it to
        /// restore selection on rebinding.
        /// </summary>
        private int _selectedIndex = -1;
        /// <summary>
        /// Cell last marked selected, so OnClick can deselect it before selecting a new one.
        /// </summary>
        private FastFabGridCell _previousSelectedXfCell;

        /// <summary>
        /// Makes SelectFirst act only on the first bind of position 0, so later rebinds of that row
        /// follow _selectedIndex.
        /// </summary>
        private bool _firstSelected;

        public FabGridView Element { get; private set; }

        public FabRecyclerViewAdapter(RecyclerView recyclerView, OnGetGridCell onGetCell, FabGridView gridView,
                                             DisplayMetrics displayMetrics, GetHeaderOrFooterNativeView getHeaderNativeView,
                                             GetHeaderOrFooterNativeView getFooterNativeView, bool hasHeader, bool hasFooter) : base(hasHeader, hasFooter)
        {
            currentRecyclerView = recyclerView;
            Element = gridView;

            onGetGridCell = onGetCell;

            fabGridView = gridView;
            this.displayMetrics = displayMetrics;
            this.getHeaderNativeView = getHeaderNativeView;
            this.getFooterNativeView = getFooterNativeView;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Only item holders are bound; header and footer rows keep the content their renderer
            // already shows.
            if (holder is ItemGridViewHolder itemGridViewHolder)
            {
                var item = GetItem(position);
                // Sets the cell's data, its position and a total counted from the element's
                // ItemsSource.
                itemGridViewHolder.ViewHolderContainer.ChangedBindingContext(item, position, Element.ItemsSource.Count());

                if (Element.SelectFirst && position == 0 && !_firstSelected)
                {
                    _firstSelected = true;
                    _selectedIndex = position;
                    _previousSelectedXfCell = itemGridViewHolder?.ViewHolderContainer?.CurrentViewCell;
                    _previousSelectedXfCell?.SendSelectionChaned(true);
                }
                else
                {
                    var cell = itemGridViewHolder?.ViewHolderContainer?.CurrentViewCell;

                    // A recycled holder may carry a cell still showing an earlier selection, so
                    // every bind sets the state explicitly from _selectedIndex.
                    if (_selectedIndex == position)
                    {
                        cell?.SendSelectionChaned(true);
                    }
                    else
                    {
                        cell?.SendSelectionChaned(false);
                    }
                }
            }
        }

        public override long GetItemId(int position)
        {
            // Fallback id used when no rule below applies; RecyclerView.Adapter's default is NO_ID
            // (-1).
            var itemId = base.GetItemId(position);

            if (Items.Count() >= position)
            {
                if (hasHeader && position == 0)
                {
                    // The first call takes a 64-bit id from bytes 8 to 15 of a new GUID, and later
                    // calls reuse it. A generated value of 0 would be generated again on the next
                    // call.
                    headerId = headerId == 0 ? BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 8) : headerId;
                    return headerId;
                }
                if (hasFooter && position == (ItemCount - 1))
                {
                    footerId = footerId == 0 ? BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 8) : footerId;
                    return footerId;
                }

                // Model items get their id from bytes 8 to 15 of UniqueId parsed as a GUID, so the
                // same model keeps the same id across reloads. A UniqueId that isn't a GUID makes
                // Guid.Parse throw FormatException.
                if (GetItem(position) is Core.Services.Model.IModel model)
                {
                    return BitConverter.ToInt64(Guid.Parse(model.UniqueId).ToByteArray(), 8);
                }
            }

            return itemId;
        }

        protected override RecyclerView.ViewHolder OnCreateHeaderViewHolder(ViewGroup parent, int position)
        {
            // Without a delegate the renderer is null and the size falls back to 0 by 0.
            // CreateHeaderFooterContainer still reads nativeView.Element, so a header row needs a
            // delegate that returns a renderer.
            var nativeView = getHeaderNativeView?.Invoke();

            var viewArea = new Xamarin.Forms.Size(nativeView?.Element?.Width ?? 0, nativeView?.Element?.Height ?? 0);

            var viewHolderContainer = new HeaderFooterViewHolderContainer(fabGridView, parent.Context, viewArea, nativeView);
            var container = CreateHeaderFooterContainer(viewHolderContainer, nativeView.Element);
            return new HeaderGridViewHolder(container);
        }

        protected override RecyclerView.ViewHolder OnCreateItemViewHolder(ViewGroup parent, int position)
        {
            // The layout's root must be a ViewHolderContainer for the cast to succeed.
            // attachToRoot is false because RecyclerView attaches holder views itself.
            var container = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.xf_viewholdercontainer, parent, false) as ViewHolderContainer;

            // position is the one last seen by GetItemViewType, and its element becomes the cell's
            // initial binding context.
            var element = onGetGridCell.Invoke(Element.ItemTemplate, GetItem(position), Element);

            // ItemWidth and ItemHeight are taken as dp; CreateViewHolderContainer converts them to
            // pixels for the minimum size.
            var viewArea = new Xamarin.Forms.Size(Element.ItemWidth, Element.ItemHeight);

            CreateViewHolderContainer(container, element, viewArea);

            // The container is passed as both item view and parent, so OnClick can look up its
            // position through ContainerParent.
            var itemHolder = new ItemGridViewHolder(container, container);

            return itemHolder;
        }

        protected override RecyclerView.ViewHolder OnCreateFooterViewHolder(ViewGroup parent, int position)
        {
            var nativeView = getFooterNativeView?.Invoke();

            var viewArea = new Xamarin.Forms.Size(nativeView?.Element?.Width ?? 0, nativeView?.Element?.Height ?? 0);

            var viewHolderContainer = new HeaderFooterViewHolderContainer(fabGridView, parent.Context, viewArea, nativeView);

            var container = CreateHeaderFooterContainer(viewHolderContainer, nativeView.Element);

            return new FooterGridViewHolder(container);
        }

        protected override void OnItemViewRecycled(BaseRecyclerViewHolder holder, int position)
        {
            // Lets the cell release what it holds before the holder is reused for another item.
            holder.ViewHolderContainer.ReleaseResources();
            base.OnItemViewRecycled(holder, position);
        }

        public void OnClick(Android.Views.View v)
        {
            // The previous cell is deselected first; if it is the clicked cell, it is selected
            // again below.
            _previousSelectedXfCell?.SendSelectionChaned(false);

            var viewContainer = v as ViewHolderContainer;

            // The layout position counts the header row, which is the numbering GetItem expects.
            var position = currentRecyclerView.GetChildLayoutPosition(viewContainer.ContainerParent);

            var obj = GetItem(position);

            _previousSelectedXfCell = viewContainer.CurrentViewCell;

            viewContainer.CurrentViewCell.InvokeCellSelected();

            viewContainer.CurrentViewCell.SendSelectionChaned(true);

            // Raises the grid's selection event with the data element, after the cell has been
            // told it was selected.
            Element.InvokeItemSelectedEvent(this, obj);

            // Stored so that rows rebound later show selection only at this position.
            _selectedIndex = position;
        }

        private ViewHolderContainer CreateHeaderFooterContainer(ViewHolderContainer viewHolderContainer, VisualElement visualElement)
        {
            // With UseFirstItemAsHeader the row is sized like an item. Otherwise it spans the
            // RecyclerView's width and takes the height the Forms element requests when measured
            // with unbounded height.
            var width = fabGridView.UseFirstItemAsHeader ? fabGridView.ItemWidth : currentRecyclerView.Width;

            var sizeRequest = visualElement.Measure(width, fabGridView.UseFirstItemAsHeader ? fabGridView.ItemHeight : double.PositiveInfinity, MeasureFlags.IncludeMargins);
            var height = fabGridView.UseFirstItemAsHeader ? fabGridView.ItemHeight : sizeRequest.Request.Height;

            // The Forms element is laid out at the computed size before the container is returned
            // to the list.
            visualElement.Layout(new Xamarin.Forms.Rectangle(0, 0, width, height));

            var itemHeight = (int)height;
            var itemWidth = (int)width;

            // The minimum size goes through the dp-to-pixel conversion, while the layout params
            // below take the truncated width and height unchanged.
            SetMinimunSize(viewHolderContainer, itemWidth, itemHeight);

            var layoutparams = new ViewGroup.LayoutParams(itemWidth, itemHeight);

            viewHolderContainer.LayoutParameters = layoutparams;

            return viewHolderContainer;
        }

        private ViewHolderContainer CreateViewHolderContainer(ViewHolderContainer viewHolderContainer, FastFabGridCell currentGridCell, Xamarin.Forms.Size size, bool rowSpacingIncluded = false)
        {
            // Init prepares the cell at the given size and adds its renderer's native view to the
            // container.
            viewHolderContainer.Init(Element, currentGridCell, size);

            viewHolderContainer.Clickable = true;
            // The adapter itself handles clicks and receives the container as the clicked view.
            viewHolderContainer.SetOnClickListener(this);

            // rowSpacingIncluded adds the grid's RowSpacing to the minimum height.
            var minimunSize = SetMinimunSize(viewHolderContainer, size.Width, size.Height + (rowSpacingIncluded ? fabGridView.RowSpacing : 0));

            // A dimension of 1 or less becomes -1, which is MATCH_PARENT. For example, ItemWidth 0
            // fills the parent's width, while ItemWidth 120 uses the 120 dp minimum width in
            // pixels.
            viewHolderContainer.LayoutParameters = new ViewGroup.LayoutParams(size.Width > 1 ? minimunSize.Width : -1, size.Height > 1 ? minimunSize.Height : -1);
            return viewHolderContainer;
        }

        private Android.Util.Size SetMinimunSize(ViewHolderContainer view, double width, double height)
        {
            // Convert.ToInt32 rounds to the nearest integer, with halves going to even, before the
            // display metrics convert dp to pixels. The method returns the pixel size it applied.
            var minWidth = Convert.ToInt32(width).ConvertDpToPixels(displayMetrics);
            var minHeight = Convert.ToInt32(height).ConvertDpToPixels(displayMetrics);

            view.SetMinimumWidth(minWidth);
            view.SetMinimumHeight(minHeight);

            return new Android.Util.Size(minWidth, minHeight);
        }

    }

    /// <summary>
    /// Container for header and footer rows, sized by measuring the Forms element rather than from
    /// a fixed cell size.
    /// </summary>
    public class HeaderFooterViewHolderContainer : ViewHolderContainer
    {
        public HeaderFooterViewHolderContainer(FabGridView parent, Context context, Xamarin.Forms.Size size, IVisualElementRenderer elementRenderer) : base(parent, context, size, elementRenderer)
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            // Only asks the renderer to update its layout; the l, t, r and b bounds are not used.
            currentElementRenderer?.UpdateLayout();
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // With no renderer the row takes no space.
            if (currentElementRenderer == null)
            {
                SetMeasuredDimension(0, 0);
                return;
            }

            var context = Context;
            // Width in dp: the item width when the header acts as the first item, otherwise the
            // measure spec's pixel size converted to dp.
            var width = fabGridView.UseFirstItemAsHeader ? fabGridView.ItemWidth : (int)context.FromPixels(MeasureSpecFactory.GetSize(widthMeasureSpec));

            var request = currentElementRenderer.Element.Measure(width, fabGridView.UseFirstItemAsHeader ? fabGridView.ItemHeight : double.PositiveInfinity, MeasureFlags.IncludeMargins);
            var height = fabGridView.UseFirstItemAsHeader ? fabGridView.ItemHeight : request.Request.Height;

            // The Forms element is laid out in dp, then the native view is measured at the same
            // size converted back to pixels with exact specs.
            Xamarin.Forms.Layout.LayoutChildIntoBoundingRegion(currentElementRenderer.Element, new Xamarin.Forms.Rectangle(0, 0, width, height));

            var widthSpec = MeasureSpecFactory.MakeMeasureSpec((int)context.ToPixels(width), MeasureSpecMode.Exactly);
            var heightSpec = MeasureSpecFactory.MakeMeasureSpec((int)context.ToPixels(height), MeasureSpecMode.Exactly);
            currentElementRenderer.View.Measure(widthSpec, heightSpec);

            SetMeasuredDimension(widthSpec, heightSpec);

        }
    }

    /// <summary>
    /// Android ViewGroup that hosts one renderer's native view and keeps it in step with the Forms
    /// view and the cell. Item rows set it up through Init after inflation; header and footer rows
    /// set it up through the renderer constructor.
    /// </summary>
    public class ViewHolderContainer : ViewGroup
    {
        /// <summary>
        /// First binding context given to the cell, kept until ValidateCell clears it for data of
        /// an unrelated type.
        /// </summary>
        private object originalBindingContext;

        public FastFabGridCell CurrentViewCell { get { return currentViewCell; } }
        public Android.Views.View ContainerParent { get { return parent; } }

        protected Android.Views.View nativeView;
        protected Android.Views.View parent;

        protected Xamarin.Forms.Size holderSize;

        protected IVisualElementRenderer currentElementRenderer;
        protected FastFabGridCell currentViewCell;
        protected Xamarin.Forms.View currentView;

        protected FabGridView fabGridView;

        /// <summary>
        /// Used when the runtime wraps an existing Java instance.
        /// </summary>
        public ViewHolderContainer(IntPtr intPtr, JniHandleOwnership handleOwnership) : base(intPtr, handleOwnership)
        {

        }

        /// <summary>
        /// Used when LayoutInflater builds the container from the xf_viewholdercontainer layout.
        /// </summary>
        public ViewHolderContainer(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs)
        {

        }

        public ViewHolderContainer(FabGridView parent, Context context, Xamarin.Forms.Size size, IVisualElementRenderer elementRenderer) : base(context)
        {
            fabGridView = parent;
            holderSize = size;

            InitNativeView(elementRenderer);
        }

        public void Init(FabGridView parent, FastFabGridCell fabCell, Xamarin.Forms.Size size)
        {
            fabGridView = parent;
            holderSize = size;

            currentViewCell = fabCell;
            currentViewCell.PrepareCell(holderSize);

            Enabled = !currentViewCell.InputTransparent;

            // Keeps Enabled the opposite of InputTransparent, so a transparent cell does not
            // respond to clicks.
            currentViewCell.InputTransparentChanged += OnInputTransparentChanged;

            // The renderer for the cell's Forms view provides the native view that becomes this
            // container's child.
            var renderer = currentViewCell.View.GetOrCreateRenderer(Context);

            InitNativeView(renderer);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            // Android bounds are in pixels. The Forms view is laid out in dp and the native view
            // at dp times density; for example, 300 px at density 2 gives 150 dp and a 300 px
            // native layout.
            var width = Context.FromPixels(r - l);
            var height = Context.FromPixels(b - t);

            var layoutSize = new Xamarin.Forms.Size(width, height);

            currentView?.Layout(new Xamarin.Forms.Rectangle(0, 0, layoutSize.Width, layoutSize.Height));

            nativeView?.Layout(0, 0, (int)(layoutSize.Width * X.Forms.Droid.Helpers.DeviceHelper.Density), (int)(layoutSize.Height * X.Forms.Droid.Helpers.DeviceHelper.Density));
        }

        public void SetParent(ViewGroup parent)
        {
            this.parent = parent;
        }

        public void ChangedBindingContext(object bindingContext, int position, int count)
        {
            ValidateCell(bindingContext);

            // The first bind, or the first one after ValidateCell cleared the stored context, sets
            // the context and remembers it.
            if (originalBindingContext == null)
            {
                currentViewCell.BindingContext = bindingContext;

                originalBindingContext = currentViewCell.BindingContext;
            }
            else
            {
                // A different object replaces the binding context, and the remembered object is
                // reassigned when that same object comes back. Later binds do not update the
                // remembered value.
                if (bindingContext != originalBindingContext)
                {
                    currentViewCell.BindingContext = bindingContext;
                }
                else
                {
                    currentViewCell.BindingContext = originalBindingContext;
                }
            }

            // Passes the row position and total count to the cell.
            currentViewCell?.InkoveItemPosition(position, count);
        }

        public void ReleaseResources()
        {
            currentViewCell?.ReleaseResources();
        }

        protected void InitNativeView(IVisualElementRenderer elementRenderer)
        {
            currentElementRenderer = elementRenderer;

            currentView = elementRenderer.Element as Xamarin.Forms.View;

            nativeView = elementRenderer.View;


            // Full width. Height is the Forms view's Height rounded to an int when items have a
            // fixed size, otherwise wrap content.
            nativeView.LayoutParameters = new LayoutParams(LayoutParams.MatchParent, fabGridView.IsFixedItemSize ? Convert.ToInt32(currentView.Height) : LayoutParams.WrapContent);

            // An Android view can have only one parent, so it is detached from any earlier
            // container before AddView.
            if (nativeView.Parent != null)
            {
                (nativeView.Parent as ViewGroup)?.RemoveView(nativeView);
            }

            nativeView.SetBackground(null);

            AddView(nativeView);
        }

        private void ValidateCell(object data)
        {
            // Compares full type names: the data's type name must start with the cell type's name,
            // or the remembered context is dropped. A null cell or null data skips the check.
            var firstTypeName = currentViewCell?.GetType()?.FullName;
            var secondTypeName = data?.GetType()?.FullName;

            if (string.IsNullOrWhiteSpace(firstTypeName) || string.IsNullOrWhiteSpace(secondTypeName)) return;

            if (!secondTypeName.StartsWith(firstTypeName, StringComparison.InvariantCulture))
            {
                originalBindingContext = null;
            }
        }

        private void OnInputTransparentChanged(bool state)
        {
            Enabled = !state;
        }
    }
}
