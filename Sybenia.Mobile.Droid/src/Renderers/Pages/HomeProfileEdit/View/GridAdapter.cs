/*
 * A RecyclerView adapter for the profile photo grid. It renders each item with one FastFabGridCell
 * data template and supports drag reordering through IItemTouchHelperAdapter. Items are held in a
 * list built at construction, or an empty ArrayList when the source is null. Holders are created
 * with a Forms cell and its renderer, but binding only happens while IsAttachedToWindow is true, a
 * flag that the owning renderer keeps up to date.
 */
using System;
using System.Collections;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Sybenia.Mobile.Core.Controls;
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Droid.Native.Controls.GridView;
using Sybenia.Mobile.Droid.Native.Controls.GridView.DragAndSwipe;
using Sybenia.Mobile.Droid.Natives.GridView;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Platform = Xamarin.Forms.Platform.Android.Platform;


namespace Sybenia.Mobile.Droid.Renderers.Pages.HomeProfileEdit.View
{
    public class GridAdapter : RecyclerView.Adapter, IItemTouchHelperAdapter
    {
        private readonly IList _itemSource;
        private readonly DataTemplate _dataTemplate;
        private readonly Context _context;
        private readonly RecyclerView _recyclerView;
        private readonly double _spacing;


        public bool IsAttachedToWindow { get; set; }

        public GridAdapter(Context context, DataTemplate dataTemplate, IEnumerable itemSource, RecyclerView recyclerView, double spacing)
        {
            // Later reorders act on this list. Item count and binding come from this list rather
            // than the enumerable passed in.
            _itemSource = itemSource?.ToList() ?? new ArrayList(0);
            _dataTemplate = dataTemplate;
            _context = context;
            _recyclerView = recyclerView;
            _spacing = spacing;
        }

        public override int ItemCount => _itemSource.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            FastFabGridCell xfCell = CreateXFCell();
            // The template's content is used as a FastFabGridCell; a template producing anything
            // else leaves xfCell null here.
            xfCell.PrepareCell(Size.Zero);
            IVisualElementRenderer viewRenderer = CreateRenderer(xfCell.View, _context);
            return new EViewHolder(new EViewContainer(parent.Context, viewRenderer, xfCell, viewType,
                                                                         _spacing));
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // While detached, holders keep their previous binding context instead of being
            // rebound.
            if (!IsAttachedToWindow)
            {
                return;
            }

            if (holder is EViewHolder itemViewHolder)
            {
                SetXFBindingContext(itemViewHolder, position);
            }
        }

        public override int GetItemViewType(int position)
        {
            // Every item returns the same constant, so all holders share one pool and
            // OnCreateViewHolder ignores viewType.
            return 666;
        }

        private void SetXFBindingContext(EViewHolder itemViewHolder, int position)
        {
            // Binding sets the Forms cell's BindingContext directly to the item at the same index.
            itemViewHolder.AViewContainer.XFCell.BindingContext = _itemSource[position];
        }

        private FastFabGridCell CreateXFCell()
        {
            return _dataTemplate.CreateContent() as FastFabGridCell;
        }

        private IVisualElementRenderer CreateRenderer(VisualElement view, Context context)
        {
            if (view == null)
            {
                throw new ArgumentNullException(nameof(view));
            }

            IVisualElementRenderer vhRenderer = Platform.CreateRendererWithContext(view, context);
            // The renderer is recorded on the Forms view so later platform lookups for that view
            // find this renderer.
            Platform.SetRenderer(view, vhRenderer);

            return vhRenderer;
        }

        /// <summary>
        /// Moves the item in the backing list and animates the move.
        /// </summary>
        public bool OnItemMove(int fromPosition, int toPosition)
        {
            object movedItem = _itemSource[fromPosition];
            // Remove then insert at the target index. For [A,B,C,D] moving 0 to 2: removing A
            // gives [B,C,D], inserting at 2 gives [B,C,A,D].
            _itemSource.RemoveAt(fromPosition);
            _itemSource.Insert(toPosition, movedItem);
            NotifyItemMoved(fromPosition, toPosition);
            
            // Returning true tells the drag callback, and through it ItemTouchHelper, that the
            // move was applied.
            return true;
        }
    }
}
