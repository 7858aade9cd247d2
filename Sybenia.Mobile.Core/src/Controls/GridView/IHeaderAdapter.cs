namespace Sybenia.Mobile.Core.Controls.GridView
{
    /// <summary>
    /// An adapter that may show a header at its first position, before the items.
    /// </summary>
    public interface IHeaderAdapter
    {
        bool HasHeader();
    }
}
