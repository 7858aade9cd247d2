/*
 * Keeps whatever object is passed to SetRootPage as the native root page.
 */
using Sybenia.Mobile.Core.Navigation;


namespace Sybenia.Mobile.Droid.Renderers.Navigation
{
    public class NavigationManager : INavigationManager
    {
        public object NativeRootPage { get; private set; }

        public void SetRootPage(object rootPage)
        {
            NativeRootPage = rootPage;
        }
    }
}
