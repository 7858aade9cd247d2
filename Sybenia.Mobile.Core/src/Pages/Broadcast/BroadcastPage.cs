using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Core.Navigation.LifeCycle;
using Sybenia.Mobile.Core.Services.Streaming.Red5;
using Sybenia.Mobile.Core.ServicesPlatform.LiveStream;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Pages.Broadcast
{
    /// <summary>
    /// The page of a live broadcast: its renderer attaches the stream's view, and when the page appears the app's
    /// streaming service plays the stream into it; popped, the page stops the stream.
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

        protected override void OnAppearing()
        {
            base.OnAppearing();
            var red5Service = FabIoC.Service<IRed5Service>();
            red5Service.InitializeConfiguration(AppConfiguration.Red5Connection, AppConfiguration.Red5Video, new Red5Camera());
            FabHelper.NoAwait(red5Service.ExecuteStreamAsync(StreamBehaviorType.Subscribe, StreamId));
        }

        /// <summary>The page was popped off the app's navigation: its stream stops and its native page is destroyed.</summary>
        internal void OnPopped()
        {
            FabHelper.NoAwait(FabIoC.Service<IRed5Service>().ExecuteStreamAsync(StreamBehaviorType.Stop));
            nativePage?.OnDestroyed();
        }
    }
}
