/*
 * Contracts for request dispatching. A request supplies its id, message, timeout, timestamp and
 * verify strategy, plus callbacks for sending, processing a reply and expiry. The async variant
 * adds cancellation and matching against a task, and the dispatcher also registers events by
 * command name.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;

using X.Forms.Connection;

namespace X.Forms.Core.Connection
{
	public interface INotifyExpired
	{
		void OnExpired();
	}

	public interface IRequestDispatcher
	{
		double BasicTimeout { get; }

		int BasicMsgSize { get; }

		void Dispatch(IRequestInfo request);

		void RegisterEvent(EventInfo ev, string cmd);
	}

	public interface IRequestInfo
	{
		Guid Id { get; }

		IRequestVerifyStrategy VerifyStrategy { get; }

		TimeSpan GetTimeout();

		DateTime GetTimeStamp();

		string GetMsg();

		void OnSent();

		void OnProcess(string cmd, string json);

		void OnExpired();
	}

	public interface IRequestInfoAsync : IRequestInfo
	{
		void OnCancelled();

		bool CompareTask(Task t);
	}
}
