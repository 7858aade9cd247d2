/*
 * Describes the Category.getList exchange. The client request carries only its cmd and the
 * inherited requestId. The server answers with OnSuccess, holding a categories array, or with
 * OnError. Validate runs one shared static validator, which checks that requestId is not null and
 * that cmd equals its initializer value.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current
{
	/// <summary>
	/// Retrieve list of all available categories
	/// </summary>
	public sealed class GetCategoryList : ClientRequest
	{
		public override ValidationResult Validate()
		{
			return SelfValidator.Validate(this);
		}


		/// <summary>
		/// The initializer already holds the expected value, so the Equal rule fails only if the
		/// field is set to some other value after construction.
		/// </summary>
		public string cmd = "Category.getList";

		private static readonly Validator SelfValidator = new Validator();


		public sealed class OnSuccess : ServerResponse
		{
			public BaseCategory[] categories;

			public string cmd = "Category.getListOk";
		}

		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "Category.getListError";
		}

		private sealed class Validator : AbstractRequestValidator<GetCategoryList>
		{
			public Validator()
			{
				// Command validation
				RuleFor(_ => _.cmd).Equal("Category.getList");
			}
		}
	}
}
