using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Core.Pages.Broadcast;
using Sybenia.Server.Message.Client.Json.Current.Error;
using Sybenia.Server.Message.Client.Json.Current.Replay;
using X.Forms.Connection;
using X.Forms.Core.Connection;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core.Services.Navigation.External
{
    /// <summary>
    /// Opens what a deep link names (https://host/broadcast/ID, /video/ID or /replay/ID): a broadcast link pushes
    /// BroadcastPage for that stream; a video or replay link asks the server for that recording (Replay.get) once the
    /// app's link is up. A push carries such a link in its custom data, as {"link": "..."}.
    /// </summary>
    public class ExternalNavigationService
    {
        /// <summary>
        /// The server's answer to the recording the last video or replay link asked for.
        /// </summary>
        public Task<ReplayReply> Replay { get; private set; }

        /// <summary>
        /// Throws FormatException for a link it can't read.
        /// </summary>
        public void ProcessDeepLinkData(string link)
        {
            var path = Uri.TryCreate(link, UriKind.Absolute, out var uri) ? uri.AbsolutePath.Trim('/').Split('/') : new string[0];
            var id = path.Length == 2 ? path[1] : string.Empty;

            if (id.Length > 0 && path[0] == "broadcast")
            {
                FabHelper.NoAwait(Application.Current.MainPage.Navigation.PushAsync(new BroadcastPage(id)));
            }
            else if (id.Length > 0 && (path[0] == "video" || path[0] == "replay"))
            {
                Replay = RequestReplayAsync(id);
            }
            else
            {
                throw new FormatException($"Not a deep link: {link}");
            }
        }

        /// <summary>
        /// A push without a link it can read is printed and left.
        /// </summary>
        public void ProcessPushNotificationData(string pushData)
        {
            try
            {
                ProcessDeepLinkData((string)JObject.Parse(pushData)["link"]);
            }
            catch (Exception ex) when (ex is JsonException || ex is FormatException || ex is InvalidCastException)
            {
                PrintConsoleHelper.PrintConsole($"ExternalNavigationService: Can't process push: {pushData}", ex.Message);
            }
        }

        private static async Task<ReplayReply> RequestReplayAsync(string id)
        {
            var communication = FabIoC.Service<AppCommunicationService>();
            await WhenConnected(communication);

            var message = new Get { id = id };
            var request = new RequestInfoAsync<ReplayReply>(message, new VerifyIfConnectedStrategy(), TimeSpan.Zero,
                typeof(Get.OnSuccess), typeof(Get.OnError), typeof(UnknownRequestError));
            communication.Api.Dispatch(request);

            var reply = await request.Task;
            reply.Request = message;
            return reply;
        }

        private static async Task WhenConnected(AppCommunicationService communication)
        {
            var connected = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Action onConnected = () => connected.TrySetResult(true);
            communication.OnConnected += onConnected;
            communication.OnReconnected += onConnected;

            if (communication.IsConnected)
            {
                onConnected();
            }

            await connected.Task;
            communication.OnConnected -= onConnected;
            communication.OnReconnected -= onConnected;
        }
    }

    /// <summary>
    /// A Replay.get request and the server's answer to it: one of Ok, Error and Unknown is set.
    /// </summary>
    public class ReplayReply
    {
        public Get Request;

        public Get.OnSuccess Ok;

        public Get.OnError Error;

        public UnknownRequestError Unknown;
    }
}
