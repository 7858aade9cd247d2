using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.Discount
{
    /// <summary>
    /// Sends a welcome coupon code to the given email, optionally creating an account for it.
    /// </summary>
    public sealed class CreateWelcomeDiscount : ClientRequest
    {
        /// <summary>
        /// An email address to send the coupon code.
        /// </summary>
        [EmailAddress]
        [Required]
        public string Email { get; set; }

        /// <summary>
        /// TRUE for Note: We assume that Customer will immediately
        /// start using this data for authentication 
        /// (since we must return a Session token on success),
        /// so the isRegistration flag must be treated quite carefully? 
        /// </summary>
        [Required]
        public bool IsRegister { get; set; }

        public Response GetResponse(
            string email,
            string sessionToken)
        {
            // Pass a null or empty sessionToken when no account was made.
            return new Response(email, sessionToken);
        }

        public sealed class Response
        {
            [Required]
            public readonly string Email;
            public readonly string SessionToken;

            /// <summary>
            /// Defaults to an empty string, not null, when no token is given.
            /// </summary>
            public Response(string email, string sessionToken = "")
            {
                Email = email;
                SessionToken = sessionToken;
            }
        }
    }
}
