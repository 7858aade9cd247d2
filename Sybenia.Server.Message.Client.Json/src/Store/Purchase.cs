/*
 * Defines Store.purchase, where the client submits a store purchase token, a SKU, a transaction ID
 * and a store type. OnSuccess echoes a purchaseToken and returns two GiftStack arrays, the
 * purchased gifts and all gifts, plus an isTestPurchase flag. OnError reports a reason from its
 * own Errors enum.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Gift;
using Sybenia.Server.Message.Client.Json.Current.Payload.Store;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Store
{
    /// <summary>
    /// Send receipt and get correct transaction ID
    /// </summary>
    public class Purchase : ClientRequest
	{
		public string purchaseToken;
		public string sku;
		/// <summary>
		/// transactionId has no validation rule, so a request without it still passes Validate.
		/// </summary>
		public string transactionId;
		public StoreType storeType;
		

		public override ValidationResult Validate()
		{
			return SelfValidator.Validate(this);
		}


		public string cmd = "Store.purchase";

		private static readonly Validator SelfValidator = new Validator();


		public sealed class OnSuccess : ServerResponse
		{
			public string purchaseToken;
			public GiftStack[] purchasedGifts;
			public GiftStack[] allGifts;
			public bool isTestPurchase;
			public string cmd = "Store.purchaseOk";
		}

		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "Store.purchaseError";

			public enum Errors
			{
				GuestAuth = 1,
				StorePurchaseNotFound = 2,
				TokenValidation = 3
			}
		}

		private sealed class Validator : AbstractRequestValidator<Purchase>
		{
			public Validator()
			{
				// Command validation
				RuleFor(_ => _.cmd).Equal("Store.purchase");
				// NotNull lets an empty or whitespace token through; only a missing token fails,
				// unlike the NotEmpty rules used by other requests.
				RuleFor(_ => _.purchaseToken).NotNull();
				RuleFor(_ => _.sku).NotNull();
				RuleFor(_ => _.storeType).NotNull();
			}
		}
	}
}
