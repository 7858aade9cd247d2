/*
 * Defines Store.purchaseCoins, the coin counterpart of Store.purchase, with the same request
 * fields and the same rules. OnSuccess returns the echoed token, a Purse and the purchased Coins,
 * plus isTestPurchase. OnError reuses the reasons from Purchase and adds PurchaseItemMismatch as
 * 4.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Store;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Store
{
    /// <summary>
    /// Send receipt and get correct transaction ID
    /// </summary>
    public class PurchaseCoins : ClientRequest
	{
		public string purchaseToken;
		public string sku;
		public string transactionId;
		public StoreType storeType;
		

		public override ValidationResult Validate()
		{
			return SelfValidator.Validate(this);
		}


		public string cmd = "Store.purchaseCoins";

		private static readonly Validator SelfValidator = new Validator();


		public sealed class OnSuccess : ServerResponse
		{
			public string purchaseToken;
			public Purse curPurse;
			public Coins purchasedCoins;
			public bool isTestPurchase;
			public string cmd = "Store.purchaseCoinsOk";
		}

		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "Store.purchaseCoinsError";

			/// <summary>
			/// Values 1 to 3 match Purchase.OnError.Errors by both name and number, so the same
			/// code means the same thing in both commands.
			/// </summary>
			public enum Errors
			{
				GuestAuth = 1,
				StorePurchaseNotFound = 2,
				TokenValidation = 3,
				PurchaseItemMismatch = 4
			}
		}

		private sealed class Validator : AbstractRequestValidator<PurchaseCoins>
		{
			public Validator()
			{
				// Command validation
				RuleFor(_ => _.cmd).Equal("Store.purchaseCoins");
				RuleFor(_ => _.purchaseToken).NotNull();
				RuleFor(_ => _.sku).NotNull();
				RuleFor(_ => _.storeType).NotNull();
			}
		}
	}
}
