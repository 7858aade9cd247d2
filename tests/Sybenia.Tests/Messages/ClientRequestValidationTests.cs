/*
 * Validates client requests with their own Validate method, which returns a FluentValidation
 * result. Failed turns it into the failing property names, where a nested rule names its path,
 * such as "loginData.password". NewLogin gives a valid password login, and each test breaks one
 * part of it.
 */
using System.Linq;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Auth;
using Sybenia.Server.Message.Client.Json.Current.Blog;
using Sybenia.Server.Message.Client.Json.Current.Chat;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Player;
using Sybenia.Server.Message.Client.Json.Current.Replay;
using Xunit;
using V0Payload = Sybenia.Server.Message.Client.Json.V0.Payload;

namespace Sybenia.Tests.Messages
{
    /// <summary>Sybenia.Server.Message.Client.Json: a client request is validated before the server handles it.</summary>
    public class ClientRequestValidationTests
    {
        /// <summary>
        /// Valid as built: password type with a name and password; loginData comes from the V0
        /// payload namespace.
        /// </summary>
        static Login NewLogin(LoginType type = LoginType.password)
        {
            return new Login
            {
                requestId = "r1",
                appVersion = "1.2",
                platform = "android",
                deviceId = "dev",
                loginData = new V0Payload.LoginData { type = type, loginName = "ann", password = "secret1" },
            };
        }

        static string[] Failed(ValidationResult result)
        {
            // PropertyName carries the member's path, so nested failures read as
            // "loginData.member".
            return result.Errors.Select(e => e.PropertyName).ToArray();
        }

        [Fact]
        public void GoodLoginIsValid()
        {
            Assert.True(NewLogin().Validate().IsValid);
        }

        [Fact]
        public void EveryRequestNeedsRequestId()
        {
            var login = NewLogin();
            // A request with no requestId fails on that field alone.
            login.requestId = null;
            Assert.Equal(new[] { "requestId" }, Failed(login.Validate()));
        }

        [Fact]
        public void CmdOfAnotherRequestFails()
        {
            var login = NewLogin();
            // Setting the cmd of another request fails on cmd, so a message can't be passed off as
            // a different request.
            login.cmd = "Auth.loginV2";
            Assert.Equal(new[] { "cmd" }, Failed(login.Validate()));
        }

        [Fact]
        public void LoginRulesFollowTheLoginType()
        {
            var password = NewLogin();
            // For the password type an empty password is an error.
            password.loginData.password = "";
            Assert.Equal(new[] { "loginData.password" }, Failed(password.Validate()));

            var facebook = NewLogin(LoginType.facebook);
            // For the facebook type the password may be null but facebookToken is required; once
            // set, the login is valid.
            facebook.loginData.password = null;
            Assert.Equal(new[] { "loginData.facebookToken" }, Failed(facebook.Validate()));
            facebook.loginData.facebookToken = "fb";
            Assert.True(facebook.Validate().IsValid);

            var none = NewLogin();
            none.loginData = null;
            // A null loginData is reported on loginData itself, not on its members.
            Assert.Equal(new[] { "loginData" }, Failed(none.Validate()));
        }

        [Fact]
        public void LoginV2ChecksTheAccessTokenOfInstagram()
        {
            // LoginV2 uses the current LoginData; for the instagram type it needs accessToken, and
            // no platform is set, yet it passes once the token is given.
            var login = new LoginV2
            {
                requestId = "r2",
                appVersion = "1.2",
                deviceId = "dev",
                loginData = new LoginData { type = LoginType.instagram },
            };
            Assert.Equal(new[] { "loginData.accessToken" }, Failed(login.Validate()));
            login.loginData.accessToken = "token";
            Assert.True(login.Validate().IsValid);
        }

        [Fact]
        public void TimeWindowMayStartAtTheVeryBeginning()
        {
            // A startFrom of 0 is accepted for both chat and broadcast time windows.
            Assert.True(new ChatMessagesByTime { requestId = "r1", replayId = "p1", startFrom = 0, duration = 30 }.Validate().IsValid);
            Assert.True(new BroadcastMessagesByTime { requestId = "r1", broadcastId = "b1", startFrom = 0, duration = 30 }.Validate().IsValid);
        }

        [Fact]
        public void BlogNeedsAliasOrId()
        {
            var blog = new GetOne { requestId = "r3" };
            // With neither field set both are reported, alias first; setting one is enough.
            Assert.Equal(new[] { "alias", "id" }, Failed(blog.Validate()));
            blog.alias = "news";
            Assert.True(blog.Validate().IsValid);
        }

        [Theory]
        [InlineData("12345", false)]
        [InlineData("123456", true)]
        [InlineData("12345678901234567890123456789012345", true)]
        [InlineData("123456789012345678901234567890123456", false)]
        public void NewPasswordIsSixToThirtyFiveLong(string newPassword, bool valid)
        {
            // The data sets both edges: 5 and 36 characters fail, 6 and 35 pass.
            var request = new UpdatePassword { requestId = "r4", oldPassword = "old", newPassword = newPassword };
            Assert.Equal(valid, request.Validate().IsValid);
        }

        [Theory]
        [InlineData("ann@example.com", true)]
        [InlineData("not-an-email", false)]
        public void EmailMustLookLikeOne(string email, bool valid)
        {
            // Only an address of email form passes.
            var request = new UpdateEmail { requestId = "r5", email = email, password = "secret1" };
            Assert.Equal(valid, request.Validate().IsValid);
        }
    }
}
