/*
 * A RecyclerView holder that keeps its ACellWrapper as a typed Container and records whether it is
 * the header row. The grid adapter reads both, and the drag callback's ClearView calls
 * OnItemUnSelected on it.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Sybenia.Mobile.Droid.Native.Controls.GridView.DragAndSwipe;


namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
    public class ItemViewHolder : RecyclerView.ViewHolder, IItemTouchHelperViewHolder
    {
        public ACellWrapper Container { get; }
        public bool IsHeader { get; }

        public ItemViewHolder(ACellWrapper itemView, bool isHeader) : base(itemView)
        {
            Container = itemView;
            IsHeader = isHeader;
        }

        public void OnItemSelected()
        {
        }

        public void OnItemUnSelected()
        {
        }
    }
}
