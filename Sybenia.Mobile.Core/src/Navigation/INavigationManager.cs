namespace Sybenia.Mobile.Core.Navigation
{
    /// <summary>
    /// Keeps the native view of the app's first page.
    /// </summary>
    public interface INavigationManager
    {
        object NativeRootPage { get; }

        void SetRootPage(object rootPage);
    }
}
