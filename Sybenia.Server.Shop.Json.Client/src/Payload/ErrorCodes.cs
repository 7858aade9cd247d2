/*
 * Assigns fixed numbers to error kinds: Undefined takes 0, the default of an unset value, and the
 * rest run from 1 to 13.
 */
namespace Sybenia.Server.Shop.Json.Client.Payload
{
	public enum ErrorCodes
	{
		Undefined = 0,
		Invalid = 1,
		AuthenticationFailed = 2,
		NotFound = 3,
		Payment = 4,
		PaymentCoupon = 5,
		CouponUses = 6,
		OrderPrice = 7,
		ShippingCountry = 8,
		PaymentOrderDiscount = 9,
		PaymentUserEmailExist = 10,
		EmailExist = 11,
		InvalidModel = 12,
		InvalidOrderDatails = 13
	}
}
