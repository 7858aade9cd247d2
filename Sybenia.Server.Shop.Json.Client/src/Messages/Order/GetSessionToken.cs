/*
 * Request carrying a required TempToken. Its reply holds a session token, user id, email and full
 * name, all set once in the constructor and marked Required.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.Order
{
    public class GetSessionToken : ClientRequest
    {
        [Required]
        public string TempToken { get; set; }

        /// <summary>
        /// No GetResponse helper exists on this request, so callers build Response directly with
        /// all four values.
        /// </summary>
        public class Response : IClientResponse
        {
            [Required]
            public string SessionToken { get; }

            [Required]
            public string UserId { get; }

            [Required]
            public string Email { get; }

            [Required]
            public string FullName { get; }



            public Response(string sessionToken, string userId, string email, string fullName)
            {
                SessionToken = sessionToken;
                UserId = userId;
                Email = email;
                FullName = fullName;
            }
        }
    }
}
