/*
 * Base for request validators. Its constructor adds a non-null requestId rule, which every derived
 * validator inherits.
 */
using FluentValidation;

namespace Sybenia.Server.Message.Client.Json
{
	public class AbstractRequestValidator<TRequest> : AbstractValidator<TRequest>
		where TRequest : ClientRequest
	{
		protected AbstractRequestValidator()
		{
			RuleFor(request => request.requestId).NotNull();
		}
	}
}
