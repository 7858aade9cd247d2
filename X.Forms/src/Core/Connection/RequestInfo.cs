using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using X.Forms.Connection;

namespace X.Forms.Core.Connection
{
	/// <summary>
	/// A request message on its way: the message gets this request's Id as its requestId and goes
	/// out as JSON. The time to wait for the reply counts from OnSent; a zero Timeout takes the
	/// dispatcher's BasicTimeout.
	/// </summary>
	public abstract class RequestInfo : IRequestInfo
	{
		DateTime mTimeStamp = DateTime.Now;

		protected RequestInfo(object message, IRequestVerifyStrategy verifyStrategy = null, TimeSpan timeout = default(TimeSpan))
		{
			Message = message;
			VerifyStrategy = verifyStrategy ?? new DefaultVerifyStrategy();
			Timeout = timeout;
		}

		public Guid Id { get; } = Guid.NewGuid();

		public object Message { get; }

		public IRequestVerifyStrategy VerifyStrategy { get; }

		public TimeSpan Timeout { get; set; }

		public TimeSpan GetTimeout()
		{
			return Timeout;
		}

		public DateTime GetTimeStamp()
		{
			return mTimeStamp;
		}

		/// <summary>
		/// Throws when the message has no requestId field.
		/// </summary>
		public virtual string GetMsg()
		{
			Helpers.SetRequestId(Message, Id);

			return JsonConvert.SerializeObject(Message, new StringEnumConverter());
		}

		public virtual void OnSent()
		{
			mTimeStamp = DateTime.Now;
		}

		public abstract void OnProcess(string cmd, string json);

		public abstract void OnExpired();
	}
}
