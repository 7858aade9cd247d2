using System;
using System.Linq;
using System.Web;

namespace Sybenia.Mobile.Core.Services.Videos
{
    /// <summary>
    /// Video purchases are paid on the payment provider's page, which sends the user back by a return link: an income
    /// scheme, or https on an income host, with the path /stripe?status=... or /exit. Other links are not its own.
    /// </summary>
    public class VideoPurchaseService
    {
        private static readonly string[] Schemes = { "income.sybenia", "staging.income.sybenia" };
        private static readonly string[] Hosts = { "income.streamapp.example", "staging.income.streamapp.example" };

        /// <summary>
        /// Raised with the payment's status from a return link: its status value, or "exit" when the user left the page.
        /// </summary>
        public event Action<string> PaymentReturned;

        public void ProcessCustomScheme(string link)
        {
            if (!Uri.TryCreate(link, UriKind.Absolute, out var uri)
                || !(Schemes.Contains(uri.Scheme) || (uri.Scheme == Uri.UriSchemeHttps && Hosts.Contains(uri.Host))))
            {
                return;
            }

            // A custom scheme's link names its path in its host part (income.sybenia://stripe?status=...).
            var path = (uri.Scheme == Uri.UriSchemeHttps ? uri.AbsolutePath : "/" + uri.Host + uri.AbsolutePath).TrimEnd('/');
            if (path == "/stripe")
            {
                PaymentReturned?.Invoke(HttpUtility.ParseQueryString(uri.Query)["status"]);
            }
            else if (path == "/exit")
            {
                PaymentReturned?.Invoke("exit");
            }
        }
    }
}
