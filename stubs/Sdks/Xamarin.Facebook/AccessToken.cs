// Stand-in for Xamarin.Facebook's AccessToken (no Facebook here): the token of the signed-in user, which the stand-in
// Graph API (FacebookAccount) accepts until its permissions are revoked.
namespace Xamarin.Facebook
{
    public class AccessToken : Java.Lang.Object
    {
        internal AccessToken(string token, string userId)
        {
            Token = token;
            UserId = userId;
        }

        /// <summary>The token of the user signed in to this app, null when nobody is.</summary>
        public static AccessToken CurrentAccessToken { get; set; }

        public string Token { get; }

        public string UserId { get; }
    }
}
