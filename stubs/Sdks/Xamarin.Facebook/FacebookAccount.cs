// Stand-in for a Facebook account and the Graph API that answers for it (no Facebook here). The host or a test signs
// an account in on the stand-in device (LoginManager.StandInAccount); a login then gives a token for it, which the Graph
// API accepts until the app's permissions are revoked. Nothing reaches the network: the picture is wherever
// PictureUrl points (a test serves it on 127.0.0.1).
using System;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text.Json.Nodes;
using Org.Json;

namespace Xamarin.Facebook
{
    public sealed class FacebookAccount
    {
        static readonly ConcurrentDictionary<string, FacebookAccount> tokens = new ConcurrentDictionary<string, FacebookAccount>();

        public string Id { get; set; }

        public string Name { get; set; }

        public string Email { get; set; }

        public string Gender { get; set; }

        public string PictureUrl { get; set; }

        internal AccessToken NewToken()
        {
            var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
            tokens[token] = this;
            return new AccessToken(token, Id);
        }

        /// <summary>
        /// The Graph API: "me" with the fields asked for (id always; a field the account has no value for is left out),
        /// or the revoking of the app's permissions (DELETE me/permissions), which ends the token.
        /// </summary>
        internal static GraphResponse Answer(string token, string graphPath, HttpMethod method, string fields)
        {
            if (token == null || !tokens.TryGetValue(token, out FacebookAccount account))
                return new GraphResponse(null);
            var path = graphPath.Trim('/');
            var json = new JsonObject();
            if (method == HttpMethod.Get && path == "me")
            {
                json["id"] = account.Id;
                foreach (var field in (fields ?? "").Split(','))
                {
                    var name = field.Split('.', '{')[0].Trim();
                    var value = name == "name" ? account.Name : name == "email" ? account.Email : name == "gender" ? account.Gender : null;
                    if (name == "picture" && account.PictureUrl != null)
                        json["picture"] = new JsonObject { ["data"] = new JsonObject { ["url"] = account.PictureUrl } };
                    else if (value != null)
                        json[name] = value;
                }
            }
            else if (method == HttpMethod.Delete && path == "me/permissions" && tokens.TryRemove(token, out _))
                json["success"] = true;
            else
                return new GraphResponse(null);
            return new GraphResponse(new JSONObject(json.ToJsonString()));
        }
    }
}
