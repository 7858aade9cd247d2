namespace Sybenia.Mobile.Droid.Native.Controls.GridView.DragAndSwipe
{
    /// <summary>
    /// Told each step of a drag: the item at fromPosition now goes to toPosition.
    /// </summary>
    public interface ICollectionReorderedListener
    {
        void OnReorderCollection(int fromPosition, int toPosition);
    }

    /// <summary>
    /// The adapter side of a drag: it moves the item and says whether it did.
    /// </summary>
    public interface IItemTouchHelperAdapter
    {
        bool OnItemMove(int fromPosition, int toPosition);
    }

    /// <summary>
    /// A holder told when a drag takes it up and puts it down.
    /// </summary>
    public interface IItemTouchHelperViewHolder
    {
        void OnItemSelected();

        void OnItemUnSelected();
    }
}
