using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using X.Forms.Connection;

namespace X.Forms.Core.Connection
{
	/// <summary>
	/// A request awaited through Task. Each reply type is known by its cmd; the reply is parsed as
	/// that type and set on the member of T with exactly that type (ResponseParserAsync). A reply
	/// with another cmd faults the task, expiry (timeout, rejection, lost link) faults it with a
	/// TimeoutException, and cancelling cancels it.
	/// </summary>
	public class RequestInfoAsync<T> : RequestInfo, IRequestInfoAsync where T : new()
	{
		readonly TaskCompletionSource<T> mSource = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
		readonly Dictionary<string, EventInfo> mParsers = new Dictionary<string, EventInfo>();

		public RequestInfoAsync(object message, IRequestVerifyStrategy verifyStrategy, TimeSpan timeout, params Type[] replyTypes)
			: base(message, verifyStrategy, timeout)
		{
			foreach (var type in replyTypes)
			{
				var cmd = Helpers.GetCmd(type);

				mParsers[cmd] = new ResponseParserAsync<T>(cmd, type, reply => mSource.TrySetResult(reply));
			}
		}

		public Task<T> Task => mSource.Task;

		public override void OnProcess(string cmd, string json)
		{
			if (mParsers.TryGetValue(cmd, out var parser))
			{
				try
				{
					parser.OnParse(json);
				}
				catch (Exception ex)
				{
					mSource.TrySetException(ex);
				}
			}
			else
			{
				mSource.TrySetException(new InvalidOperationException($"Request {Id} got the reply {cmd}, which it does not expect: {json}"));
			}
		}

		public override void OnExpired()
		{
			mSource.TrySetException(new TimeoutException($"Request {Id} expired."));
		}

		public void OnCancelled()
		{
			mSource.TrySetCanceled();
		}

		public bool CompareTask(Task t)
		{
			return t == mSource.Task;
		}
	}
}
