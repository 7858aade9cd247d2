using System.Collections.Generic;
using System.Threading.Tasks;
using Sybenia.Mobile.Core.ServicesPlatform.CameraPhoto;

namespace Sybenia.Mobile.Core.Services.Users
{
    /// <summary>
    /// Facebook sign-in on the platform: the login, the profile and picture of the signed-in user, and logout.
    /// </summary>
    public interface IFacebookLoginService
    {
        /// <summary>The access token of the signed-in user, empty when nobody is signed in.</summary>
        string LoginToken { get; }

        /// <summary>The Facebook id of the signed-in user, empty when nobody is signed in.</summary>
        string UserId { get; }

        Task<LoginResult> RequestLogin();

        /// <summary>The profile fields the user shares (name, email, gender), keyed by field name.</summary>
        Task<Dictionary<string, string>> GetUserData();

        Task<PickedImageData> GetUserAvatar();

        Task LogoutAsync();
    }
}
