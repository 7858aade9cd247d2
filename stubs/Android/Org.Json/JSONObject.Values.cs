// Stand-in for Mono.Android's Org.Json.JSONObject values (no Android here): an object parsed from JSON text, read as
// Android reads it: a missing name or a value of another kind throws JSONException.
using System.Text.Json.Nodes;
using Android.Runtime;
using Java.Interop;

namespace Org.Json
{
    public partial class JSONObject
    {
        JsonObject values = new JsonObject();

        public JSONObject(string json)
            : this(PlainJvm.NewObject("org/json/JSONObject"), JniHandleOwnership.TransferLocalRef)
        {
            values = JsonNode.Parse(json) as JsonObject ?? throw new JSONException("Not a JSON object: " + json);
        }

        public bool Has(string name) => values.ContainsKey(name) && values[name] != null;

        /// <summary>The value as text: a string as it is, a number or a boolean as JSON writes it.</summary>
        public string GetString(string name)
        {
            var value = Get(name);
            return value is JsonValue v && v.TryGetValue(out string text) ? text : value.ToJsonString();
        }

        public JSONObject GetJSONObject(string name)
        {
            return Get(name) is JsonObject o ? new JSONObject(o.ToJsonString()) : throw new JSONException("Value at " + name + " is not a JSONObject.");
        }

        public override string ToString() => values.ToJsonString();

        JsonNode Get(string name)
        {
            return values.TryGetPropertyValue(name, out JsonNode value) && value != null ? value : throw new JSONException("No value for " + name);
        }
    }

    public class JSONException : Java.Lang.Exception
    {
        readonly string message;

        public JSONException(string s)
            : base(PlainJvm.NewObject("org/json/JSONException", s), JniHandleOwnership.TransferLocalRef)
        {
            message = s;
        }

        public override string Message => message;
    }
}
