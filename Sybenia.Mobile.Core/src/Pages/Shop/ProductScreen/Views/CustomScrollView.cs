using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Pages.Shop.ProductScreen.Views
{
    /// <summary>
    /// Content scrolled natively, the view as high as the content (plus Padding) is.
    /// </summary>
    public class CustomScrollView : ContentView
    {
    }
}
