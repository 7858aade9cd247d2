using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Pages.Broadcast
{
    /// <summary>
    /// The page of a live broadcast (its renderer attaches the stream's view).
    /// </summary>
    public class BroadcastPage : ContentPage
    {
        public BroadcastPage(string streamId)
        {
            StreamId = streamId;
        }

        public string StreamId { get; }
    }
}
