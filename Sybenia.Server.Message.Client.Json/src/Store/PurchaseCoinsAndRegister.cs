/*
 * Defines Store.purchaseCoinsAndRegister, which pairs a coin purchase with player registration.
 * Besides the purchase fields, the request carries deviceId and registrationEmail, and it is
 * tagged with the IApiOnly interface. OnSuccess returns the PurchaseCoins result plus an AuthInfo.
 * OnError numbers its reasons independently of PurchaseCoins.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Auth;
using Sybenia.Server.Message.Client.Json.Current.Payload.Store;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Store
{
    /// <summary>
    /// Send receipt and get correct transaction ID and player credentials
    /// </summary>
    public class PurchaseCoinsAndRegister : ClientRequest, IApiOnly
	{
		public string purchaseToken;
		public string sku;
		public string transactionId;
		public StoreType storeType;
		public string deviceId;
		/// <summary>
		/// Validate checks neither deviceId nor registrationEmail, so an empty or malformed email
		/// passes this step.
		/// </summary>
		public string registrationEmail;


		public override ValidationResult Validate()
		{
			return SelfValidator.Validate(this);
		}


		public string cmd = "Store.purchaseCoinsAndRegister";

		private static readonly Validator SelfValidator = new Validator();


		public sealed class OnSuccess : ServerResponse
		{
			public string purchaseToken;
			public Purse curPurse;
			public Coins purchasedCoins;
			public bool isTestPurchase;
            public AuthInfo authInfo;
			public string cmd = "Store.purchaseCoinsAndRegisterOk";
		}

		public sealed class OnError : ServerErrorResponse
		{
			public string cmd = "Store.purchaseCoinsAndRegisterError";

			/// <summary>
			/// The numbering differs from PurchaseCoins: here 2 is TokenValidation and 3 is
			/// PurchaseItemMismatch. GuestAuth has no value in this enum.
			/// </summary>
			public enum Errors
			{
				StoreItemNotFound = 1,
				TokenValidation = 2,
				PurchaseItemMismatch = 3,
				PlayerExists = 4,
				EmailNotValid = 5,
			}
		}

		private sealed class Validator : AbstractRequestValidator<PurchaseCoinsAndRegister>
		{
			public Validator()
			{
				// Command validation
				RuleFor(_ => _.cmd).Equal("Store.purchaseCoinsAndRegister");
				RuleFor(_ => _.purchaseToken).NotNull();
				RuleFor(_ => _.sku).NotNull();
				RuleFor(_ => _.storeType).NotNull();
			}
		}
	}
}
