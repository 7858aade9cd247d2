/*
 * Defines the Payment.preparePurchase request, which sends a list of items with a currency;
 * OnSuccess returns a paymentId, and OnError returns an error code set plus the actual items.
 * Validate checks the request with one shared validator.
 */
using System.Collections.Generic;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Payment {
	public sealed class PreparePurchase : ClientRequest {
		public string cmd = "Payment.preparePurchase";
		public List<Payload.Payment.Item> items;
		public Payload.Payment.Currency currency;

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Payment.preparePurchaseOk";
			public string paymentId;
		}

		public sealed class OnError : ServerErrorResponse {
			public enum Errors {
				ItemsNotValid = 0,
				ItemNotFound = 1,
				TryingPurchaseOwnContent = 2,
				AlreadyPurchased = 3
			}

			public string cmd = "Payment.preparePurchaseError";
			public List<Payload.Payment.Item> actualItems;
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		private static readonly Validator SelfValidator = new Validator();
		sealed class Validator : AbstractRequestValidator<PreparePurchase> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Payment.preparePurchase");
				// NotEmpty fails on a null list as well as an empty one, so at least one item is
				// required.
				RuleFor(_ => _.items).NotEmpty();
			}
		}
	}
}
