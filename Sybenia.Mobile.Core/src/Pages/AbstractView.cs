using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Pages
{
    /// <summary>
    /// A view that hears when it comes on screen and goes off it, and tells its view model (its BindingContext, if
    /// an AbstractViewModel) too unless DoNotNotifyModel.
    /// </summary>
    public class AbstractView : ContentView
    {
        public bool DoNotNotifyModel { get; set; }

        public virtual void OnAppearing()
        {
        }

        public virtual void OnDisappearing()
        {
        }
    }

    /// <summary>The view model of an AbstractView: it hears when its view comes on screen and goes off it.</summary>
    public class AbstractViewModel
    {
        public virtual void OnAppearing()
        {
        }

        public virtual void OnDisappearing()
        {
        }
    }
}
