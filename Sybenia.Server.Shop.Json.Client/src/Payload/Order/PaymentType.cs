/*
 * Names the one payment type, Stripe, at 0, so an unset value reads as Stripe.
 */
namespace Sybenia.Server.Shop.Json.Client.Payload.Order
{
	public enum PaymentType
	{
		Stripe = 0
	}
}
