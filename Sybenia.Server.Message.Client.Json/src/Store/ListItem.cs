/*
 * Defines the Store.listItem request for one storeType, answered by OnSuccess with an Item array
 * or by OnError. It has the same shape as ListCoinItem, differing only in its command names and
 * item type. Validation covers requestId and cmd but not storeType.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Store;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Store
{
	public class ListItem : ClientRequest
	{
		public StoreType storeType;

		public override ValidationResult Validate()
		{
			return SelfValidator.Validate(this);
		}

		public string cmd = "Store.listItem";

		private static readonly Validator SelfValidator = new Validator();


		public sealed class OnSuccess : ServerResponse
		{
			public Item[] items;
			public string cmd = "Store.listItemOk";
		}

		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "Store.listItemErrors";
		}

		private sealed class Validator : AbstractRequestValidator<ListItem>
		{
			public Validator()
			{
				// Command validation
				RuleFor(_ => _.cmd).Equal("Store.listItem");
			}
		}
	}
}
