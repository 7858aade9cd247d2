// Stand-in for Xamarin.Facebook.Login's LoginManager (no Facebook here): a login starts Facebook's login screen for a
// result; when the activity hands that result to the callback manager, the login succeeds for the account signed in on
// the stand-in device (StandInAccount) if the screen ended Ok, and is cancelled otherwise.
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Xamarin.Facebook.Login
{
    public class LoginManager : Java.Lang.Object
    {
        /// <summary>The request code the login screen is started with (Facebook's 0xface).</summary>
        public const int LoginRequestCode = 0xface;

        /// <summary>The action of the intent that starts the login screen.</summary>
        public const string LoginAction = "com.facebook.FacebookActivity";

        public static LoginManager Instance { get; } = new LoginManager();

        /// <summary>The account signed in to Facebook on the stand-in device, set by the host or a test; null: none.</summary>
        public static FacebookAccount StandInAccount { get; set; }

        public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback)
        {
            ((CallbackManager)callbackManager).Register(LoginRequestCode, (resultCode, data) => Finish(resultCode, callback));
        }

        public void LogInWithReadPermissions(Activity activity, ICollection<string> permissions)
        {
            activity.StartActivityForResult(new Intent(LoginAction).PutExtra("permissions", string.Join(",", permissions)), LoginRequestCode);
        }

        /// <summary>Forgets the signed-in user on this device; the token itself stays valid at Facebook.</summary>
        public void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
        }

        static void Finish(int resultCode, IFacebookCallback callback)
        {
            var account = StandInAccount;
            if (resultCode != (int)Result.Ok || account == null)
            {
                callback.OnCancel();
                return;
            }
            AccessToken.CurrentAccessToken = account.NewToken();
            callback.OnSuccess(new LoginResult(AccessToken.CurrentAccessToken));
        }
    }

    public class LoginResult : Java.Lang.Object
    {
        internal LoginResult(AccessToken accessToken)
        {
            AccessToken = accessToken;
        }

        public AccessToken AccessToken { get; }
    }
}
