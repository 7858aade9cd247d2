/*
 * Wraps the Facebook Android SDK's login and Graph "me" requests behind IFacebookLoginService and
 * turns SDK callbacks into awaitable tasks. Each request object derives from
 * FacebookGraphProcessingManager<T>, which owns a TaskCompletionSource; the SDK calls back into
 * that object, the object completes the source, and FacebookGraphExecutor.InvokeGraph just awaits
 * its task. Login results reach the SDK only because the service subscribes to MainActivity's
 * ActivityForResultReceived and hands them to its callback manager. The in-flight login task and
 * its state are shared fields, so a call made while a login is pending awaits the same task. User
 * data and avatar requests first make sure a login has succeeded, then send a Graph request whose
 * callback completes the awaited result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using X.Forms.Core.Framework;
using Sybenia.Mobile.Core.Services.Users;
using Sybenia.Mobile.Core.ServicesPlatform.CameraPhoto;
using LoginResult = Sybenia.Mobile.Core.Services.Users.LoginResult;

namespace Sybenia.Mobile.Droid.Services.FacebookSdk
{
    /// <summary>
    /// Deriving from Java.Lang.Object supplies the JavaFinalize override used below to detach the
    /// activity-result handler.
    /// </summary>
    public class FacebookLoginService : Java.Lang.Object, IFacebookLoginService
    {
        private readonly Context context;
        /// <summary>
        /// Created once per service; every login callback is registered against it, and
        /// OnActivityForResult feeds it the activity results.
        /// </summary>
        private readonly ICallbackManager _callbackManager = CallbackManagerFactory.Create();
        private readonly FacebookGraphExecutor facebookGraphExecutor;

        /// <summary>
        /// Outcome of the last completed login; TryRequestUserData checks it before sending a Graph
        /// request.
        /// </summary>
        private FacebookGraphLoginResult facebookLoginResult;
        /// <summary>
        /// Set while a login is in flight and cleared by RequestLoginData once it has been awaited.
        /// </summary>
        private Task<FacebookGraphLoginResult> loginTask;
        private LoginResult loginState;


        /// <summary>
        /// The context must be the MainActivity instance, because it is cast to MainActivity here
        /// and in RequestLogin; any other context throws InvalidCastException.
        /// </summary>
        public FacebookLoginService(Context context)
        {
            this.context = context;
            ((MainActivity)context).ActivityForResultReceived += OnActivityForResult;
            facebookGraphExecutor = new FacebookGraphExecutor();
        }

        /// <summary>
        /// Returns an empty string, never null, when there is no current access token; UserId below
        /// does the same.
        /// </summary>
        public string LoginToken => AccessToken.CurrentAccessToken != null ? AccessToken.CurrentAccessToken.Token : string.Empty;

        public string UserId => AccessToken.CurrentAccessToken != null ? AccessToken.CurrentAccessToken.UserId : string.Empty;

        /// <summary>
        /// Removes the handler added in the constructor, so the activity stops calling into this
        /// service.
        /// </summary>
        protected override void JavaFinalize()
        {
            base.JavaFinalize();
            ((MainActivity)context).ActivityForResultReceived -= OnActivityForResult;
        }


        /// <summary>
        /// Does nothing; appId and displayName are not used here.
        /// </summary>
        public void Init(string appId, string displayName)
        {
        }

        public async Task<LoginResult> RequestLogin()
        {
            // A second call made while a login is in flight awaits the existing loginTask instead
            // of starting another login.
            if (loginState == LoginResult.Pending)
            {
                return await RequestLoginData();
            }

            // Set before the SDK is called, so any call that arrives during the login takes the
            // branch above.
            loginState = LoginResult.Pending;

            FacebookGraphLoginProcessing callback = new FacebookGraphLoginProcessing();

            // The callback is registered before the login starts, so the SDK's answer, delivered
            // through OnActivityForResult, reaches this callback's completion source.
            LoginManager.Instance.RegisterCallback(_callbackManager, callback);

            LoginManager.Instance.LogInWithReadPermissions((MainActivity)context, new List<string> { "public_profile", "email" });

            // This task completes when the SDK calls OnSuccess, OnCancel or OnError on the
            // callback.
            loginTask = facebookGraphExecutor.InvokeGraph(callback);

            return await RequestLoginData();
        }

        public async Task<Dictionary<string, string>> GetUserData()
        {
            // The request object is also the Graph callback; its task completes with the field
            // dictionary or null.
            FacebookGraphUserDataProcessing userDataRequest = new FacebookGraphUserDataProcessing();

            // Fields are only requested after a successful login; otherwise no request is sent and
            // the awaited task completes with null.
            await TryRequestUserData("name,email,gender", userDataRequest);

            return await facebookGraphExecutor.InvokeGraph(userDataRequest);
        }

        public async Task<PickedImageData> GetUserAvatar()
        {
            FacebookGraphPhotoProcessing photoRequest = new FacebookGraphPhotoProcessing();

            // Asks for a 720 by 720 picture; the callback downloads and decodes the image at the
            // returned URL.
            await TryRequestUserData("picture.width(720).height(720)", photoRequest);

            return await facebookGraphExecutor.InvokeGraph(photoRequest);
        }

        public void OnActivityForResult(int requestCode, Result resultCode, Intent data)
        {
            // Every activity result from MainActivity is passed on; the SDK's callback manager
            // routes it to the login callback registered in RequestLogin.
            _callbackManager?.OnActivityResult(requestCode, (int)resultCode, data);
        }


        public async Task LogoutAsync()
        {
            // Revokes the app's permissions with a DELETE on /me/permissions before the local
            // logout, because the request is sent with the current access token.
            await new GraphRequest(AccessToken.CurrentAccessToken, "/me/permissions/", null, HttpMethod.Delete)
                           .ExecuteAsync().GetAsync();

            LoginManager.Instance.LogOut();
        }

        private async Task TryRequestUserData(string fields, GraphRequest.IGraphJSONObjectCallback callback)
        {
            // Without a successful login and a current token, one is started first.
            if (facebookLoginResult?.LoginResult != LoginResult.Success || AccessToken.CurrentAccessToken == null)
            {
                LoginResult loginResult = await RequestLogin();

                if (loginResult == LoginResult.Success)
                {
                    RequestUserData(fields, callback);
                }
                else
                {
                    // Completing the callback with a null response resolves the caller's awaited
                    // task with null instead of leaving it waiting forever.
                    callback.OnCompleted(null, null);
                }
            }
            else
            {
                RequestUserData(fields, callback);
            }
        }

        /// <summary>
        /// Sends the request and returns at once; the response arrives later through the callback's
        /// OnCompleted, and the "fields" parameter limits which fields the Graph response contains.
        /// </summary>
        private void RequestUserData(string fields, GraphRequest.IGraphJSONObjectCallback callback)
        {
            Bundle bundle = new Bundle();
            bundle.PutString("fields", fields);

            var request = GraphRequest.NewMeRequest(AccessToken.CurrentAccessToken, callback);
            request.Parameters = bundle;
            request.ExecuteAsync();
        }

        /// <summary>
        /// Records the finished login and clears loginTask; once loginState is no longer Pending,
        /// the next RequestLogin starts a new login.
        /// </summary>
        private async Task<LoginResult> RequestLoginData()
        {
            facebookLoginResult = await loginTask;
            loginState = facebookLoginResult.LoginResult;
            loginTask = null;
            return loginState;
        }

    }

    /// <summary>
    /// Pairs the app's LoginResult with the SDK's own result, which is only set on success and is
    /// null for cancel or error.
    /// </summary>
    public class FacebookGraphLoginResult
    {
        public LoginResult LoginResult { get; }

        public Xamarin.Facebook.Login.LoginResult FacebookLoginResult { get; }

        public FacebookGraphLoginResult(LoginResult loginResult, Xamarin.Facebook.Login.LoginResult facebookLoginResult)
        {
            LoginResult = loginResult;
            FacebookLoginResult = facebookLoginResult;
        }
    }

    /// <summary>
    /// Sends nothing itself; it only awaits the completion source of a request that has already
    /// been started elsewhere.
    /// </summary>
    public class FacebookGraphExecutor
    {
        public async Task<T> InvokeGraph<T>(FacebookGraphProcessingManager<T> graph)
        {
            return await graph.graphCompletionSource.Task;
        }
    }

    /// <summary>
    /// Base for the SDK callback objects; deriving from Java.Lang.Object lets subclasses implement
    /// the SDK's Java callback interfaces.
    /// </summary>
    public class FacebookGraphProcessingManager<T> : Java.Lang.Object
    {
        public readonly System.Threading.Tasks.TaskCompletionSource<T> graphCompletionSource;

        public FacebookGraphProcessingManager()
        {
            graphCompletionSource = new System.Threading.Tasks.TaskCompletionSource<T>();
        }
    }

    /// <summary>
    /// Maps each SDK outcome to one LoginResult; TrySetResult means any later callback on the same
    /// instance is ignored rather than throwing.
    /// </summary>
    public class FacebookGraphLoginProcessing : FacebookGraphProcessingManager<FacebookGraphLoginResult>, IFacebookCallback
    {
        public void OnSuccess(Java.Lang.Object result)
        {
            // JavaCast turns the untyped Java object into the bound SDK LoginResult type.
            graphCompletionSource.TrySetResult(new FacebookGraphLoginResult(LoginResult.Success, result.JavaCast<Xamarin.Facebook.Login.LoginResult>()));
        }

        public void OnCancel()
        {
            graphCompletionSource.TrySetResult(new FacebookGraphLoginResult(LoginResult.Cancel, null));
        }

        public void OnError(FacebookException exception)
        {
            graphCompletionSource.TrySetResult(new FacebookGraphLoginResult(LoginResult.Error, null));
        }
    }

    public class FacebookGraphUserDataProcessing : FacebookGraphProcessingManager<Dictionary<string, string>>, GraphRequest.IGraphJSONObjectCallback
    {
        private Dictionary<string, string> userDataResult;

        public void OnCompleted(Org.Json.JSONObject jsonObj, GraphResponse response)
        {
            // Rebuilt on every completion, so no fields are kept from an earlier response.
            userDataResult = new Dictionary<string, string>();

            // A null response or body, including the null response passed by TryRequestUserData
            // after a failed login, yields a null result rather than an empty dictionary.
            if (response?.JSONObject == null)
            {
                graphCompletionSource?.TrySetResult(null);
                return;
            }

            SetField(response, "name");
            SetField(response, "email");
            SetField(response, "gender");

            graphCompletionSource?.TrySetResult(userDataResult);
        }

        /// <summary>
        /// Missing or empty fields are left out, so keys may be absent; a body holding only name
        /// and email gives two entries and no gender key.
        /// </summary>
        private void SetField(GraphResponse response, string fieldName)
        {
            var value = response.JSONObject.Has(fieldName) ? (string)response.JSONObject.GetString(fieldName) : string.Empty;

            if (!string.IsNullOrEmpty(value))
            {
                userDataResult.Add(fieldName, value);
            }
        }

    }



    public class FacebookGraphPhotoProcessing : FacebookGraphProcessingManager<PickedImageData>, GraphRequest.IGraphJSONObjectCallback
    {
        public async void OnCompleted(Org.Json.JSONObject jsonObj, GraphResponse response)
        {
            // Walks picture, then data, then url; the variable named id holds the image URL.
            var id = response?.JSONObject?.GetJSONObject("picture")?.GetJSONObject("data")?.GetString("url");
            if (response?.JSONObject != null && !string.IsNullOrEmpty(id))
            {
                System.Net.Http.HttpClient client = new System.Net.Http.HttpClient();
                var bytes = await client.GetByteArrayAsync(id);
                var image = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
                var ms = new System.IO.MemoryStream();
                // Re-encodes the decoded bitmap as JPEG at quality 85 into the stream handed back
                // as Stream.
                await image.CompressAsync(Bitmap.CompressFormat.Jpeg, 85, ms);
                // Rewound so the consumer reads the JPEG from its start.
                ms.Position = 0;
                // The data URI is built from the downloaded bytes as fetched, while Stream holds
                // the re-encoded JPEG.
                string base64String
                    = System.Convert.ToBase64String(bytes);

                graphCompletionSource?.TrySetResult(new PickedImageData
                {
                    Stream = ms,
                    Base64Data = string.Format("data:image/jpeg;base64,{0}", base64String),
                    ScaledWidth = image.Width,
                    ScaledHeight = image.Height,
                    OriginalWidth = image.Width,
                    OriginalHeight = image.Height,
                    RemoteUrl = id,
                    Bytes = bytes,
                });
            }
            else
            {
                // No picture URL gives a null result, the same as after a failed login.
                graphCompletionSource?.TrySetResult(null);
            }
        }
    }
}
