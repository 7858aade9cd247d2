/*
 * Defines the Payment.purchase request carrying a store type, payment token and payment id, with
 * an empty OnSuccess and an OnError whose codes run from 0 to 5. Its paymentId field matches the
 * one PreparePurchase.OnSuccess returns.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Payment {
	public sealed class Purchase : ClientRequest {
		public string cmd = "Payment.purchase";
		public Payload.Store.StoreType paymentSystemType;
		public string paymentToken;
		public string paymentId;

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Payment.purchaseOk";
		}

		public sealed class OnError : ServerErrorResponse {
			public enum Errors {
				PaymentNotFound = 0,
				ItemsNotValid = 1,
				PaymentSystemError = 2,
				ItemNotFound = 3,
				TryingPurchaseOwnContent = 4,
				AlreadyPurchased = 5
			}

			public string cmd = "Payment.purchaseError";
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();
		sealed class Validator : AbstractRequestValidator<Purchase> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Payment.purchase");
				RuleFor(_ => _.paymentSystemType).NotNull();
				// FluentValidation's NotEmpty rejects a null, empty or whitespace-only token.
				RuleFor(_ => _.paymentToken).NotEmpty();
			}
		}
	}
}
