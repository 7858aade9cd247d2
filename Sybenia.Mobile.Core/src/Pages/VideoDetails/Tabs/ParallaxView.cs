using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Pages.VideoDetails.Tabs
{
    /// <summary>
    /// Content that scrolls under a Header; the header collapses, at a slower pace, as the content scrolls up.
    /// </summary>
    public class ParallaxView : ContentView
    {
        public static readonly BindableProperty ClipToPaddingProperty = BindableProperty.Create(nameof(ClipToPadding), typeof(bool), typeof(ParallaxView), true);

        public bool ClipToPadding
        {
            get => (bool)GetValue(ClipToPaddingProperty);
            set => SetValue(ClipToPaddingProperty, value);
        }

        public Xamarin.Forms.View Header { get; set; }
    }
}
