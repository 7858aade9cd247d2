/*
 * Abstract base for client requests. It adds requestId and makes each subclass supply a Validate
 * method that returns a FluentValidation result.
 */
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json
{
	public abstract class ClientRequest : ClientMessage
	{
		/// <summary>Unique request identifier</summary>
		public string requestId;

		public abstract ValidationResult Validate();

		protected ClientRequest()
		{
		}
	}
}
