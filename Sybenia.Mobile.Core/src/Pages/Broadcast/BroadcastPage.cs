using Sybenia.Mobile.Core.Navigation.LifeCycle;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Pages.Broadcast
{
    /// <summary>
    /// The page of a live broadcast (its renderer attaches the stream's view).
    /// </summary>
    public class BroadcastPage : ContentPage, IPageLifeCycle
    {
        INativePageLifeCycle nativePage;

        public BroadcastPage(string streamId)
        {
            StreamId = streamId;
        }

        public string StreamId { get; }

        public void RegistrateNativePage(INativePageLifeCycle nativePage)
        {
            this.nativePage = nativePage;
        }

        /// <summary>The page was popped off the app's navigation: its native page is destroyed.</summary>
        internal void OnPopped()
        {
            nativePage?.OnDestroyed();
        }
    }
}
