/*
 * A RecyclerView adapter that shows FabRecycleCollectionView items through Xamarin.Forms data
 * templates, with an optional header row at adapter position 0. Each distinct DataTemplate gets a
 * numeric view type, and OnCreateViewHolder maps that number back to the template to build the
 * Forms content and its Android renderer. When a header exists, adapter positions are one ahead of
 * item indices, so binding, view type lookup and click handling each subtract one. A click selects
 * an item: the previously selected cell is told it is deselected, the new one selected, and the
 * element is notified with the bound item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Support.V7.Widget;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Core.Controls.GridView;
using Sybenia.Mobile.Droid.Native.Extensions;
using Java.Interop;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Exception = System.Exception;
using View = Android.Views.View;
using Platform = Xamarin.Forms.Platform.Android.Platform;
using Math = Java.Lang.Math;


namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
    public class GeneralRecyclerAdapter : RecyclerView.Adapter, View.IOnClickListener, IHeaderAdapter
    {
        /// <summary>
        /// View type 0 is reserved for the header. Template ids start at 2 because the incrementer
        /// starts at 1 and is increased before use.
        /// </summary>
        protected static readonly int TYPE_HEADER = 0;
        /// <summary>
        /// Upper bound on template view type ids. Ids 2 to 21 are allowed, so at most 20 distinct
        /// templates fit before FindItemViewType throws.
        /// </summary>
        protected static readonly int ViewTypeCount = 22;

        /// <summary>
        /// Keyed by template instance. Two equal-looking but separately created DataTemplate
        /// objects get different view types.
        /// </summary>
        private readonly Dictionary<DataTemplate, int> _templateToId = new Dictionary<DataTemplate, int>();
        private int _dataTemplateIncrementer = 1;

        private IItemsViewSource _itemsSource;
        private FastFabGridCell _previousSelectedXfCell;
        private ItemViewHolder _header;

        protected readonly RecyclerView _recyclerView;
        protected readonly FabRecycleCollectionView _element;

        public bool IsAttachedToWindow { get; set; }

        public GeneralRecyclerAdapter(IntPtr intPtr, Android.Runtime.JniHandleOwnership ownership) : base(intPtr, ownership)
        {
        }

        public GeneralRecyclerAdapter(FabRecycleCollectionView element, RecyclerView recyclerView)
        {
            _element = element;
            _recyclerView = recyclerView;
            _itemsSource = ItemsSourceFactory.Create(_element.ItemsSource, this);
        }

        public override int ItemCount
        {
            get
            {
                // The header takes one extra slot. For 5 items plus a header the count is 6.
                return HasHeader() ? _itemsSource.Count + 1 : _itemsSource.Count;
            }
        }

        // Create new views (invoked by the layout manager)
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            bool isHeader = viewType == TYPE_HEADER;
            // Reverse lookup: the id was assigned in FindItemViewType, so any item view type
            // reaching here is found by a linear search over the values.
            if (_templateToId.ContainsValue(viewType))
            {
                DataTemplate dataTemplate = _templateToId.First(pair => pair.Value.Equals(viewType)).Key;
                Xamarin.Forms.View view = null;
                ViewCell viewCell = null;
                object content = dataTemplate.CreateContent();
                Android.Content.Context context = _recyclerView.Context;
                if (content is ViewCell cell)
                {
                    viewCell = cell;
                    if (cell is FastFabGridCell gridCell)
                    {
                        // FastFabGridCell content is prepared with a zero size before its View is
                        // read for rendering.
                        gridCell.PrepareCell(Size.Zero);
                    }
                    view = cell.View;
                }
                else if (content is Xamarin.Forms.View formsView)
                {
                    view = formsView;   
                }
                else
                {
                    throw new ArgumentException($"Can't create Content form {dataTemplate?.GetType()?.FullName}");
                }
                
                // The Forms view is wrapped in its native renderer inside an ACellWrapper. The
                // wrapper keeps the ViewCell, when there is one, so clicks can reach the cell
                // later.
                IVisualElementRenderer rendererWithContext = view.GetOrCreateRendererWithContext(context);
                return new ItemViewHolder(new ACellWrapper(parent.Context, rendererWithContext, viewType, viewCell), isHeader);
            }
            else if (isHeader)
            {
                // The header holder is built once and the same instance is returned on every later
                // request for the header type while it is detached.
                if (_header == null || _header.ItemView.Parent != null)
                {
                    Android.Content.Context context = _recyclerView.Context;
                    // The header content is assumed to be a Xamarin.Forms.View. Its wrapper is
                    // given the element's header height.
                    IVisualElementRenderer rendererWithContext = (_element.HeaderTemplate.CreateContent() as Xamarin.Forms.View).GetOrCreateRendererWithContext(context);
                    ACellWrapper cellWrapper = new ACellWrapper(parent.Context, rendererWithContext, viewType,
                                                                null, _element.HeaderHeight.Value);
                    _header = new ItemViewHolder(cellWrapper, isHeader);
                }
                return _header;
            }

            // Reached for a view type that is neither a known template id nor the header type.
            throw new ArgumentException($"Data Template for View Type {viewType} not found");
        }

        // Replace the contents of a view (invoked by the layout manager)
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (HasHeader())
            {
                // With a header, adapter position 0 becomes -1. SetXFBindingContext then skips the
                // binding context but still sets the parent.
                position--;
            }

            if (holder is ItemViewHolder viewHolder)
            {
                SetXFBindingContext(viewHolder, position);
                if (!viewHolder.IsHeader)
                {
                    // Only item rows listen for clicks; the header never becomes a selection.
                    viewHolder.Container.SetOnClickListener(this);
                }
            }
        }

        public override void OnViewRecycled(Java.Lang.Object holder)
        {
            base.OnViewRecycled(holder);
            ItemViewHolder itemViewHolder = holder as ItemViewHolder;
            itemViewHolder.Container.SetOnClickListener(null);

            if ((itemViewHolder?.Container?.ViewCell as FastFabGridCell) is FastFabGridCell cell)
            {
                // A recycled cell is reset to unselected so reuse for another item does not carry
                // the old highlight.
                cell.SendSelectionChaned(false);
            }
        }

        public override int GetItemViewType(int position)
        {
            if (HasHeader() && position == 0)
            {
                return TYPE_HEADER;
            }

            if (HasHeader())
            {
                position--;
            }

            // Position 3 with a header reads item index 2. The type comes from whichever template
            // that item selects.
            object item = _itemsSource[position];
            return FindItemViewType(item);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                _itemsSource?.Dispose();
                _itemsSource = null;
                _previousSelectedXfCell = null;
                _templateToId.Clear();
            }
        }

        public bool HasHeader()
        {
            // A header needs a positive HeaderHeight and a HeaderTemplate. If either is missing,
            // positions map one-to-one to items.
            return (_element.HeaderHeight.HasValue
                    && _element.HeaderHeight.Value > 0
                    && (_element.HeaderTemplate != null));
        }

        protected virtual int FindItemViewType(object item)
        {
            // A DataTemplateSelector may return a different template per item; each returned
            // instance gets its own id.
            DataTemplate dataTemplate = FindDataTemplate(_element.ItemTemplate, item, _element);

            if (!_templateToId.TryGetValue(dataTemplate, out int viewTypeId))
            {
                _dataTemplateIncrementer++;
                viewTypeId = _dataTemplateIncrementer;
                _templateToId[dataTemplate] = viewTypeId;
            }

            if (viewTypeId >= ViewTypeCount)
            {
                throw new Exception($"ItemTemplate count has exceeded the limit of {ViewTypeCount}"
                                    + Environment.NewLine
                                    + "Please make sure to reuse DataTemplate objects");
            }

            return viewTypeId;
        }

        private void SetXFBindingContext(ItemViewHolder itemViewHolder, int position)
        {
            if (position >= 0)
            {
                itemViewHolder.Container.SetBindingContext(_itemsSource[position]);
            }
            // The parent is set on every bind, including the header, passing the element's
            // orientation along.
            itemViewHolder.Container.SetParent(_element, _element.IsHorizontal);
        }

        private DataTemplate FindDataTemplate(DataTemplate template, object context, VisualElement list)
        {
            if (template is DataTemplateSelector)
            {
                return ((DataTemplateSelector) template).SelectTemplate(context, list);
            }

            if (template != null)
            {
                return template;
            }

            throw new ArgumentNullException("Datatemplate can't be null");
        }

        void View.IOnClickListener.OnClick(View v)
        {
            if (_recyclerView == null)
            {
                return;
            }

            ACellWrapper container = v as ACellWrapper;
            // Layout position of the clicked row, shifted by the header below, then range-checked
            // against the source so stale or header positions are ignored.
            int position = _recyclerView.GetChildLayoutPosition(container);
            if (HasHeader())
            {
                position--;
            }

            if (position > -1 && position < _itemsSource.Count)
            {
                object item = _itemsSource[position];
                FastFabGridCell xfCell = container.ViewCell as FastFabGridCell;

                // Order matters: the old cell is deselected before the new one is selected and
                // remembered. Clicking the same cell twice deselects and then reselects it.
                _previousSelectedXfCell?.SendSelectionChaned(false);
                xfCell?.SendSelectionChaned(true);
                _previousSelectedXfCell = xfCell;
                xfCell?.InvokeCellSelected();
                _element.SendItemSelected(item);
            }
        }
    }
}
