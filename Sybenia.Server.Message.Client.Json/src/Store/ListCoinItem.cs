/*
 * Defines the Store.listCoinItem request, which names a storeType and is answered with an array of
 * CoinItem entries or an OnError reply. Its validator checks only requestId and cmd, so storeType
 * passes whatever value it holds, including its default.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Store;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Store
{
	public class ListCoinItem : ClientRequest
	{
		public StoreType storeType;

		public override ValidationResult Validate()
		{
			return SelfValidator.Validate(this);
		}

		public string cmd = "Store.listCoinItem";

		private static readonly Validator SelfValidator = new Validator();


		public sealed class OnSuccess : ServerResponse
		{
			public CoinItem[] items;
			public string cmd = "Store.listCoinItemOk";
		}

		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "Store.listCoinItemErrors";
		}

		private sealed class Validator : AbstractRequestValidator<ListCoinItem>
		{
			public Validator()
			{
				// Command validation
				RuleFor(_ => _.cmd).Equal("Store.listCoinItem");
			}
		}
	}
}
