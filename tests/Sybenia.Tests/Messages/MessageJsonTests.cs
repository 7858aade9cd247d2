/*
 * Round-trips client messages through Newtonsoft JSON and checks that each type's cmd and the
 * caller's requestId survive. The first test does this for requests. The second does it for a
 * login's success reply and its error reply. The cmd is never set by the test, so the expected
 * value comes from the message type alone.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sybenia.Server.Message.Client.Json.Current.Auth;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Player;
using Sybenia.Server.Message.Client.Json.Current.PlayerVideo;
using Xunit;
using V0Payload = Sybenia.Server.Message.Client.Json.V0.Payload;

namespace Sybenia.Tests.Messages
{
    /// <summary>Sybenia.Server.Message.Client.Json: requests, replies and errors travel as JSON with cmd and requestId.</summary>
    public class MessageJsonTests
    {
        [Fact]
        public void RequestKeepsCmdAndRequestIdAcrossJson()
        {
            // No cmd is assigned here; the serialized JSON must still carry "Auth.login" because
            // the type supplies it.
            var login = new Login
            {
                requestId = "r1",
                appVersion = "1.2",
                deviceId = "dev",
                loginData = new V0Payload.LoginData { type = LoginType.facebook, facebookToken = "fb" },
            };

            var json = JsonConvert.SerializeObject(login);
            // Reads the raw JSON rather than the object, so this checks that cmd is actually
            // written out.
            Assert.Equal("Auth.login", (string)JObject.Parse(json)["cmd"]);

            var back = JsonConvert.DeserializeObject<Login>(json);
            Assert.Equal("Auth.login", back.cmd);
            Assert.Equal("r1", back.requestId);
            Assert.Equal("fb", back.loginData.facebookToken);
            // The deserialized login, with its Facebook type and token, must still pass its own
            // validation.
            Assert.True(back.Validate().IsValid);

            var unlink = new UnLinkSocialNetwork { requestId = "r2", type = "facebook" };
            Assert.Equal("facebook", JsonConvert.DeserializeObject<UnLinkSocialNetwork>(JsonConvert.SerializeObject(unlink)).type);

            // The key "WithProfile" is written in the property's own casing, and it must bind to
            // the property.
            var video = JsonConvert.DeserializeObject<GetVideo>("{\"cmd\":\"PlayerVideo.getVideo\",\"videoId\":\"v1\",\"WithProfile\":true,\"requestId\":\"r3\"}");
            Assert.True(video.WithProfile);
        }

        [Fact]
        public void ReplyAndErrorReadBackByTheirCmd()
        {
            // The success reply has its own cmd, "Auth.loginOk", distinct from the request's.
            var ok = JsonConvert.DeserializeObject<Login.OnSuccess>("{\"cmd\":\"Auth.loginOk\",\"requestId\":\"r1\"}");
            Assert.Equal("Auth.loginOk", ok.cmd);
            Assert.Equal("r1", ok.requestId);

            // The error code is stored as an int, so the enum value is cast on the way in and back
            // out.
            var json = JsonConvert.SerializeObject(new Login.OnError { requestId = "r1", code = (int)Login.OnError.Errors.InvalidPassword, text = "bad" });
            var error = JsonConvert.DeserializeObject<Login.OnError>(json);
            Assert.Equal("Auth.loginError", error.cmd);
            Assert.Equal("r1", error.requestId);
            Assert.Equal(Login.OnError.Errors.InvalidPassword, (Login.OnError.Errors)error.code);
            // The enum is written as its plain number (4 for InvalidPassword), not as its name.
            Assert.Equal(4, (int)JObject.Parse(json)["code"]);
        }
    }
}
