/*
 * Holder types that let header, item and footer rows be told apart by class; item holders use the
 * constructor that records a separate parent view.
 */
using Android.Support.V7.Widget;

namespace Sybenia.Mobile.Droid.Native.Controls.GridView
{
    public class HeaderGridViewHolder : BaseRecyclerViewHolder
    {
        public HeaderGridViewHolder(ViewHolderContainer view) : base(view)
        {
        }
    }

    public class ItemGridViewHolder : BaseRecyclerViewHolder
    {
        public ItemGridViewHolder(ViewHolderContainer view, Android.Views.ViewGroup parent) : base(view, parent)
        {
        }
    }

    public class FooterGridViewHolder : BaseRecyclerViewHolder
    {
        public FooterGridViewHolder(ViewHolderContainer view) : base(view)
        {
        }
    }
}
