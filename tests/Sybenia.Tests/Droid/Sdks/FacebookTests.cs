/*
 * Checks the app's Facebook login service, resolved from FabIoC, against the Facebook SDK types
 * used in the test run. Login calls RequestLogin, takes the last activity the SDK started, and
 * completes it through Activity.DispatchActivityResult with the given result; the service's task
 * then resolves. LoginManager.StandInAccount supplies the account that is signed in. Dispose
 * clears it together with AccessToken.CurrentAccessToken, and the constructor also clears the
 * token, so no login carries over between tests. Serve hosts a PNG on a loopback HttpListener so
 * the avatar can be downloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Android.App;
using SkiaSharp;
using Sybenia.Mobile;
using Sybenia.Mobile.Core.Services.Users;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using Xunit;
using LoginResult = Sybenia.Mobile.Core.Services.Users.LoginResult;

namespace Sybenia.Tests.Droid.Sdks
{
    [Collection("XForms")]
    public class FacebookTests : SdkTest, IDisposable
    {
        /// <summary>
        /// The service is resolved from FabIoC on each use.
        /// </summary>
        IFacebookLoginService facebook => FabIoC.Service<IFacebookLoginService>();

        public FacebookTests()
        {
            AccessToken.CurrentAccessToken = null;
        }

        public void Dispose()
        {
            LoginManager.StandInAccount = null;
            AccessToken.CurrentAccessToken = null;
        }

        /// <summary>Logs in; the login screen the SDK started ends as given, its result handed back to the activity.</summary>
        async Task<LoginResult> Login(Result screen)
        {
            // RequestLogin has to start the SDK's login screen at once, because
            // StartedActivities.Last() is taken straight after it.
            var login = facebook.RequestLogin();
            var started = Activity.StartedActivities.Last();
            Activity.DispatchActivityResult(started.RequestCode, screen, null);
            // The 5 s bound turns a login that never completes into a TimeoutException instead of
            // a hung test.
            return await login.WaitAsync(TimeSpan.FromSeconds(5));
        }

        [Fact]
        public async Task Signs_in_the_device_account_reads_its_profile_and_picture_and_logs_out()
        {
            byte[] png;
            using (var bitmap = new SKBitmap(48, 32))
            {
                bitmap.Erase(SKColors.Teal);
                // A 48 x 32 PNG encoded with SkiaSharp. Its size is checked again after the
                // download.
                png = SKImage.FromBitmap(bitmap).Encode(SKEncodedImageFormat.Png, 100).ToArray();
            }
            // Disposing the listener at the end of the test stops the server loop.
            using var server = Serve(png, out string url);
            LoginManager.StandInAccount = new FacebookAccount { Id = "1017", Name = "Ana Ruiz", Email = "ana@example.org", Gender = "female", PictureUrl = url };

            Assert.Equal(LoginResult.Success, await Login(Result.Ok));
            Assert.Equal("1017", facebook.UserId);
            // The token must be non-empty after a successful login.
            Assert.NotEmpty(facebook.LoginToken);

            var profile = await facebook.GetUserData().WaitAsync(TimeSpan.FromSeconds(5));
            // The profile holds only name, email and gender. The id is not part of it.
            Assert.Equal(new Dictionary<string, string> { ["name"] = "Ana Ruiz", ["email"] = "ana@example.org", ["gender"] = "female" }, profile);

            var avatar = await facebook.GetUserAvatar().WaitAsync(TimeSpan.FromSeconds(5));
            Assert.Equal(png, avatar.Bytes);
            Assert.Equal((url, 48, 32), (avatar.RemoteUrl, avatar.OriginalWidth, avatar.OriginalHeight));
            // The avatar stream starts at position 0, so it can be decoded without rewinding.
            Assert.Equal(0, avatar.Stream.Position);
            using (var decoded = SKBitmap.Decode(avatar.Stream))
                Assert.Equal((48, 32), (decoded.Width, decoded.Height));

            await facebook.LogoutAsync().WaitAsync(TimeSpan.FromSeconds(5));
            // Logging out leaves empty strings, not null.
            Assert.Equal((string.Empty, string.Empty), (facebook.LoginToken, facebook.UserId));
            // With no login left, reading the profile asks for one; backing out of it gives none.
            var screens = Activity.StartedActivities.Count;
            var data = facebook.GetUserData();
            // Exactly one new screen is started by the profile request.
            Assert.Equal(screens + 1, Activity.StartedActivities.Count);
            Activity.DispatchActivityResult(Activity.StartedActivities.Last().RequestCode, Result.Canceled, null);
            // Backing out of that screen ends GetUserData with null.
            Assert.Null(await data.WaitAsync(TimeSpan.FromSeconds(5)));
        }

        [Fact]
        public async Task Login_is_cancelled_without_an_account_or_when_the_user_backs_out()
        {
            // With no account set, even an Ok result ends as Cancel.
            Assert.Equal(LoginResult.Cancel, await Login(Result.Ok));

            LoginManager.StandInAccount = new FacebookAccount { Id = "2024", Name = "Bo" };
            Assert.Equal(LoginResult.Cancel, await Login(Result.Canceled));
            // A cancelled login leaves the token empty.
            Assert.Equal(string.Empty, facebook.LoginToken);
        }

        [Fact]
        public async Task A_second_request_while_the_login_runs_waits_for_the_same_login()
        {
            LoginManager.StandInAccount = new FacebookAccount { Id = "3033", Name = "Cy" };
            var first = facebook.RequestLogin();
            var second = facebook.RequestLogin();
            // The second request starts no screen of its own, so only the first login screen
            // exists, with LoginManager.LoginRequestCode.
            var started = Assert.Single(Activity.StartedActivities);
            Assert.Equal(LoginManager.LoginRequestCode, started.RequestCode);

            Activity.DispatchActivityResult(started.RequestCode, Result.Ok, null);

            // The single result completes both requests with Success.
            Assert.Equal(new[] { LoginResult.Success, LoginResult.Success }, await Task.WhenAll(first, second).WaitAsync(TimeSpan.FromSeconds(5)));
            Assert.Equal("3033", facebook.UserId);
        }

        /// <summary>Serves the bytes as a PNG at the url, on 127.0.0.1.</summary>
        static HttpListener Serve(byte[] bytes, out string url)
        {
            // Binding to port 0 makes the system pick a free port. The probe is stopped so that
            // HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = $"http://127.0.0.1:{port}/avatar.png";
            var listener = new HttpListener();
            // HttpListener prefixes must end with "/".
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            // A background loop answers every request with the same PNG bytes while the listener
            // is open.
            _ = Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    var context = await listener.GetContextAsync();
                    context.Response.ContentType = "image/png";
                    await context.Response.OutputStream.WriteAsync(bytes);
                    context.Response.Close();
                }
            });
            return listener;
        }
    }
}
