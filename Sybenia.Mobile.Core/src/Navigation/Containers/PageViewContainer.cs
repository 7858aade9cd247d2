using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Navigation.Containers
{
    /// <summary>
    /// A view showing a page (its Content); the native view lets go of a page before it is replaced or removed.
    /// </summary>
    public class PageViewContainer : View
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(Page), typeof(PageViewContainer), null, propertyChanging: OnContentChanging);

        private INativePageViewContainer nativeContainer;

        public Page Content
        {
            get => (Page)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public void SetNativePageViewContainer(INativePageViewContainer nativeContainer)
        {
            this.nativeContainer = nativeContainer;
        }

        private static void OnContentChanging(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue is Page page)
            {
                ((PageViewContainer)bindable).nativeContainer?.OnPageRemoved(page);
            }
        }
    }

    /// <summary>The native view of a PageViewContainer.</summary>
    public interface INativePageViewContainer
    {
        void OnPageRemoved(Page page);
    }
}
