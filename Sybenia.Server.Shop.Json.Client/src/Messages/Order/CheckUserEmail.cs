using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.Order
{
    /// <summary>
    /// EmailAddress lets a null value through, so Required is what rejects a missing email.
    /// </summary>
    public class CheckUserEmail
    {
        [Required]
        [EmailAddress]
        public string Email { get; set; }

        public class Response : IClientResponse
        {
            /// <summary>
            /// Indicates of email is available.
            /// If email is available, you can create new user.
            /// If email is not available, you should login with existed account or use another email
            /// </summary>
            [Required]
            public bool IsAvailable { get; }

            public Response(bool isAvailable)
            {
                IsAvailable = isAvailable;
            }
        }
    }
}
