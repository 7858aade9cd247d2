// Stand-in for Xamarin.Facebook's Graph API requests (no Facebook here): a request runs on a worker thread, as the SDK
// runs it, and is answered by the stand-in Graph API (FacebookAccount) for the account its token belongs to.
using System.Threading.Tasks;
using Android.OS;
using Android.Runtime;
using Org.Json;

namespace Xamarin.Facebook
{
    public enum HttpMethod
    {
        Get,
        Post,
        Delete,
    }

    public class GraphRequest : Java.Lang.Object
    {
        readonly AccessToken accessToken;
        readonly string graphPath;
        readonly HttpMethod httpMethod;
        IGraphJSONObjectCallback callback;

        public GraphRequest(AccessToken accessToken, string graphPath, Bundle parameters, HttpMethod httpMethod)
        {
            this.accessToken = accessToken;
            this.graphPath = graphPath;
            this.httpMethod = httpMethod;
            Parameters = parameters;
        }

        /// <summary>Asks for the signed-in user ("me"); the fields wanted go in Parameters ("fields").</summary>
        public static GraphRequest NewMeRequest(AccessToken accessToken, IGraphJSONObjectCallback callback)
        {
            return new GraphRequest(accessToken, "me", null, HttpMethod.Get) { callback = callback };
        }

        public Bundle Parameters { get; set; }

        public GraphRequestAsyncTask ExecuteAsync()
        {
            return new GraphRequestAsyncTask(Task.Run(() =>
            {
                var response = FacebookAccount.Answer(accessToken?.Token, graphPath, httpMethod, Parameters?.GetString("fields"));
                callback?.OnCompleted(response.JSONObject, response);
                return (Java.Lang.Object)response;
            }));
        }

        public interface IGraphJSONObjectCallback : IJavaObject
        {
            void OnCompleted(JSONObject @object, GraphResponse response);
        }
    }

    /// <summary>What the Graph API answered: its JSON object, null when the request failed.</summary>
    public class GraphResponse : Java.Lang.Object
    {
        internal GraphResponse(JSONObject jsonObject)
        {
            JSONObject = jsonObject;
        }

        public JSONObject JSONObject { get; }
    }

    public class GraphRequestAsyncTask : Java.Lang.Object
    {
        readonly Task<Java.Lang.Object> task;

        internal GraphRequestAsyncTask(Task<Java.Lang.Object> task)
        {
            this.task = task;
        }

        /// <summary>The request's response, when it has run.</summary>
        public Task<Java.Lang.Object> GetAsync() => task;
    }
}
