/*
 * Adds null-tolerant event raising, plus reflection helpers that attach a handler to an event, or
 * drop all its handlers, by event name.
 */
using System;
using System.Reflection;

namespace X.Forms.Core.Extensions
{
	public static class XEventExtensions
	{
		public static void InvokeSafely<T>(this EventHandler<T> self, object sender, T args)
		{
			self?.Invoke(sender, args);
		}

		public static void InvokeSafely(this EventHandler self, object sender, EventArgs args)
		{
			self?.Invoke(sender, args);
		}

		public static void EventAddInvocation(this object obj, string eventName, EventHandler handler)
		{
			// Only non-public instance events are searched; if none has this name, the call does
			// nothing.
			var info = obj.GetType().GetEvent(eventName, BindingFlags.NonPublic | BindingFlags.Instance);
			if (info != null)
			{
				var del = info.GetAddMethod(nonPublic: true);
				del.Invoke(obj, new[] { handler });
			}
		}

		public static void EventClearInvocations(this object obj, string eventName)
		{
			FieldInfo fi = GetEventField(obj.GetType(), eventName);
			if (fi == null)
				return;

			fi.SetValue(obj, null);
		}

		/// <summary>
		/// Walks from type up through its base types and returns the first delegate-typed field
		/// with the event's name, else a field named EVENT_ plus the upper-cased name, else null.
		/// </summary>
		private static FieldInfo GetEventField(Type type, string eventName)
		{
			FieldInfo field = null;
			while (type != null)
			{
				field = type.GetField(eventName, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Instance);
				if (field != null && (field.FieldType == typeof(MulticastDelegate) || field.FieldType.IsSubclassOf(typeof(MulticastDelegate))))
					break;

				field = type.GetField("EVENT_" + eventName.ToUpper(), BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Instance);
				if (field != null)
					break;

				type = type.BaseType;
			}

			return field;
		}
	}
}
