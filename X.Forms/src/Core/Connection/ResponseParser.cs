/*
 * Turns a JSON reply for a command into a typed object and hands it to a callback, either
 * deserializing straight into T or into a runtime type first.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using X.Forms.Connection;

namespace X.Forms.Core.Connection
{
	public abstract class ResponseParser : EventInfo
	{
	}

	public class ResponseParser<T> : ResponseParser
	{
		protected Action<T> OnResponse;

		public ResponseParser(string cmd, Action<T> onResponse)
		{
			this.Cmd = cmd;
			this.OnResponse = onResponse;
		}

		public override void OnParse(string json)
		{            
			// The StringEnumConverter lets enum members be read from their names.
			T response = JsonConvert.DeserializeObject<T>(json, new StringEnumConverter());
			this.OnResponse?.Invoke(response);
		}
	}

	public class ResponseParserAsync<T> : ResponseParser
	{
		protected Type mType;
		protected Action<T> OnResponse;

		public ResponseParserAsync(string cmd, Type type, Action<T> onResponse)
		{
			this.Cmd = cmd;
			this.mType = type;
			this.OnResponse = onResponse;
		}

		public override void OnParse(string json)
		{
			// T needs a public parameterless constructor; the JSON is parsed into mType rather
			// than T, and both objects go to Helpers.SetMemberByType.
			T response = Activator.CreateInstance<T>();

			object obj = JsonConvert.DeserializeObject(json, mType, new StringEnumConverter());

			Helpers.SetMemberByType(response, obj);

			this.OnResponse?.Invoke(response);
		}
	}
}
