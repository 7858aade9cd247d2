/*
 * Turns Forms templates into RecyclerView view holders. Each view type resolves to a ViewCell, or
 * to a header view, gets a renderer, and is wrapped in an ACellWrapper with a fixed height. View
 * types and heights come from the FabItemSelector when the item template is one, and from
 * FabListItemConfig otherwise.
 */
using System;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Droid.Native.Extensions;
using Xamarin.Forms;

namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
    /// <summary>
    /// Builds row views from the item template or a type selector, with a header view holder
    /// that is reused while it is detached.
    /// </summary>
    public class FabRecycleCollectionAdapter : GeneralRecyclerAdapter
    {
        readonly FabItemSelector _itemSelector;
        /// <summary>
        /// The last header holder that was built. OnCreateViewHolder hands it back while its item
        /// view has no parent.
        /// </summary>
        private ItemViewHolder _headerViewHolder;

        public FabRecycleCollectionAdapter(IntPtr intPtr, JniHandleOwnership ownership) : base (intPtr, ownership) { }

        public FabRecycleCollectionAdapter(FabRecycleCollectionView element, RecyclerView recyclerView) : base(element, recyclerView)
        {
            _itemSelector = element.ItemTemplate as FabItemSelector;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            bool isHeader = viewType == TYPE_HEADER;
            Xamarin.Forms.View view = null;
            ViewCell viewCell = null;

            Android.Content.Context context = _recyclerView.Context;

            if (isHeader)
            {
                if (_headerViewHolder == null || _headerViewHolder.ItemView.Parent != null)
                {
                    view = CreateXView(_element.HeaderTemplate) as Xamarin.Forms.View;
                }
                else
                {
                    // The detached header holder is reused so the header view is not built again.
                    return _headerViewHolder;
                }
            }
            else
            {
                // A DataTemplateSelector receives the view type number here, not a data item, so
                // it chooses by that number.
                viewCell = CreateXView(_element.ItemTemplate, viewType) as ViewCell;

                if (viewCell is FastFabGridCell item)
                {
                    // Fast grid cells are prepared with a zero size before their View is read.
                    item.PrepareCell(Size.Zero);
                }

                view = viewCell.View;
            }

            // The value becomes the wrapper's desired height. A value of 1 or more fixes the row
            // height, and anything smaller leaves the height to measurement.
            var height = isHeader ? _element.HeaderHeight.Value : _itemSelector?.HeightForType(viewType) ?? FabListItemConfig.HeightForType(viewType);

            var renderer = view.GetOrCreateRendererWithContext(context);
            var holder = new ItemViewHolder(new ACellWrapper(parent.Context, renderer, viewType, viewCell, height), isHeader);

            if (isHeader)
            {
                _headerViewHolder = holder;
            }

            return holder;
        }

        protected override int FindItemViewType(object item) => _itemSelector?.TypeForContext(item) ?? FabListItemConfig.TypeForContext(item);

        /// <summary>
        /// Resolves selector chains recursively until a plain template remains. Without an item, a
        /// selector is not resolved, and a null template yields null.
        /// </summary>
        private object CreateXView(DataTemplate dataTemplate, object item = null)
        {
            if (dataTemplate is DataTemplateSelector selector && item != null)
            {
                DataTemplate newTemplate = selector.SelectTemplate(item, _element);
                return CreateXView(newTemplate, item);
            }

            return dataTemplate?.CreateContent();
        }
    }
}
