using System;
using X.Forms.Connection;
using X.Forms.Core;
using X.Forms.Core.Connection;

namespace Sybenia.Mobile.Core
{
    /// <summary>
    /// The app's link to its server ("communication" in app.xml): X.Forms' communication service with its request
    /// dispatcher. It connects to the URL the XML sets, unless the environment variable SYBENIA_SERVER_URL names
    /// another.
    /// </summary>
    [Register("communication", RegisterPlatform.Generic)]
    public class AppCommunicationService : CommunicationService<RequestDispatcher>
    {
        public const string UrlSetting = "SYBENIA_SERVER_URL";

        public override void OnStart()
        {
            var url = Environment.GetEnvironmentVariable(UrlSetting);
            if (!string.IsNullOrWhiteSpace(url))
            {
                this.GetChild<XUrl>(Host).Value = url;
            }

            base.OnStart();
        }
    }
}
