/*
 * Defines the Payment.possiblePrices request, asking prices for one BagItemType in one Currency,
 * with two replies: OnSuccess holds one PossiblePrices, OnError a list of them. Validate runs the
 * shared validator over the request.
 */
using System.Collections.Generic;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Payment {
	public sealed class PossiblePrices : ClientRequest {
		public string cmd = "Payment.possiblePrices";
		public Payload.Shopping.BagItemType contentType;
		public Payload.Payment.Currency currency;

		public sealed class OnSuccess : ServerResponse {
			public string cmd = "Payment.possiblePricesOk";
			public Payload.Payment.PossiblePrices possiblePrices;
		}

		public sealed class OnError : ServerErrorResponse {
			public enum Errors {
				NoPricesForCurrency = 0
			}

			public string cmd = "Payment.possiblePricesError";
			public List<Payload.Payment.PossiblePrices> possiblePricesList;
		}

		public override ValidationResult Validate() {
			return SelfValidator.Validate(this);
		}

		/// <summary>
		/// Built once per type and reused by each Validate call; its own rules check that cmd still
		/// holds the request name and that contentType is a defined BagItemType member.
		/// </summary>
		private static readonly Validator SelfValidator = new Validator();
		sealed class Validator : AbstractRequestValidator<PossiblePrices> {
			public Validator() {
				RuleFor(_ => _.cmd).Equal("Payment.possiblePrices");
				RuleFor(_ => _.contentType).IsInEnum();
			}
		}
	}
}
