using System;
using System.Linq;
using System.Reflection;
using X.Forms.Core;

namespace X.Forms.Connection
{
	internal static class Helpers
	{
		#region Public Interface

		public static string CmdFiledName = "cmd";
		public static string RequestIdFiledName = "requestId";

		/// <summary>
		/// The command is read from a fresh instance's field, so T must initialize it in a field
		/// initializer or constructor.
		/// </summary>
		public static string GetCmd<T>() where T : new()
		{
            FieldInfo fi = typeof(T).GetRuntimeField(CmdFiledName);
            return fi.GetValue(new T()) as string;
		}

        /// <summary>
        /// Returns empty instead of null when the type has no command field.
        /// </summary>
        public static string GetCmd(Type t)
        {
            var fi = t.GetRuntimeField(CmdFiledName);
            if (fi != null)
            {
                return fi.GetValue(Activator.CreateInstance(t)) as string;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Assigns model to the first property, then first field, whose type exactly equals model's
        /// type. Base or interface types do not match.
        /// </summary>
        public static object SetMemberByType(object target, object model)
		{
            var properties = target.GetType().GetRuntimeProperties().ToArray();
			foreach (var property in properties)
			{
				if (property.PropertyType == model.GetType())
				{
					property.SetValue(target, model);
					Core.Framework.Logger.LogAsync($"[Helper.SetMemberByType] - instance of type {model.GetType().Name} set.", false);
                    return target;
				}
			}

			var fields = target.GetType().GetRuntimeFields().ToArray();
			foreach (var field in fields)
			{
				if (field.FieldType == model.GetType())
				{
					field.SetValue(target, model);
                    Core.Framework.Logger.LogAsync($"[Helper.SetMemberByType] - instance of type {model.GetType().Name} set.", false);
                    return target;
				}
			}

			Core.Framework.Logger.LogAsync($"[Helper.SetMemberByType] - instance of type {model.GetType().Name} not set!", false);
			return target;
		}

		/// <summary>
		/// The message type must declare a field with the configured request id name, or this
		/// throws.
		/// </summary>
		public static void SetRequestId(Object message, Guid id)
		{
			FieldInfo fi = message.GetType().GetRuntimeField(RequestIdFiledName);
			if (fi != null)
			{
				fi.SetValue(message, id.ToString());
			}
			else
			{
				throw new Exception("Request doesn't contain 'requestId' field!");
			}
		}

		/// <summary>
		/// Plain text scan, not JSON parsing: it needs "cmd":" with no whitespace after the colon.
		/// For {"cmd":"login"} it returns login. Escaped quotes end the value early.
		/// </summary>
		public static string GetCmd(string json)
		{
			string match = "\"" + CmdFiledName + "\":\"";
			int count = json.IndexOf(match, StringComparison.Ordinal);
			if (count != -1)
			{
				count = count + match.Length;

				var last = json.IndexOf('"', count);
				if (last != -1)
				{
					return json.Substring(count, last - count);
				}
				else
				{
					return null;
				}
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Same scan as GetCmd; numeric or whitespace-separated ids give null.
		/// </summary>
		public static string GetRequestId(string json)
		{
			string match = "\"" + RequestIdFiledName + "\":\"";
			int count = json.IndexOf(match, StringComparison.Ordinal);
			if (count != -1)
			{
				count += match.Length;

				var last = json.IndexOf('"', count);
				if (last != -1)
				{
					return json.Substring(count, last - count);
				}
				else
				{
					return null;
				}
			}
			else
			{
				return null;
			}
		}

        #endregion
	}
}
