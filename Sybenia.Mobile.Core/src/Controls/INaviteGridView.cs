namespace Sybenia.Mobile.Core.Controls
{
    /// <summary>
    /// What the platform's grid does when its FabGridView asks.
    /// </summary>
    public interface INaviteGridView
    {
        void ScrollToTop(bool animate = true);
    }

    /// <summary>
    /// What the platform's collection does when its FabRecycleCollectionView asks.
    /// </summary>
    public interface INaviteRecycleCollectionView
    {
        void ScrollToTop(bool animate);

        void ScrollTo(double dy, bool animated);
    }
}
