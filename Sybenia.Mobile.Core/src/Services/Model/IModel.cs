namespace Sybenia.Mobile.Core.Services.Model
{
    /// <summary>
    /// A model item with a lasting identity (a Guid as text); grids use it as the item's stable id.
    /// </summary>
    public interface IModel
    {
        string UniqueId { get; }
    }
}
