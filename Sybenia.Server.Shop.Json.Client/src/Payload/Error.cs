/*
 * An error payload of a code and a message, with static factories that fix the code for each
 * failure kind and supply a default message for several of them.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload
{
    public class Error
    {
        /// <summary>
        /// Both fields are readonly, so an error cannot change once the constructor or a factory
        /// has built it.
        /// </summary>
        [Required()]
        public readonly ErrorCodes Code;
        [Required()]
        public readonly string Message;

        public Error(ErrorCodes code, string message)
        {
            Code = code;
            Message = message;
        }

        /// <summary>
        /// This factory and the next two have no default message, so every caller must pass one.
        /// </summary>
        public static Error InvalidError(string message)
        {
            return new Error(ErrorCodes.Invalid, message);
        }

        public static Error AuthenticationFailedError(string message)
        {
            return new Error(ErrorCodes.AuthenticationFailed, message);
        }

        public static Error NotFoundError(string message)
        {
            return new Error(ErrorCodes.NotFound, message);
        }

        /// <summary>
        /// The default here is an empty string, so callers get a bare Payment code unless they pass
        /// text; PaymentOrderDiscountError, UndefinedError and ModelValidationError default the
        /// same way.
        /// </summary>
        public static Error PaymentError(string message = "")
        {
            return new Error(ErrorCodes.Payment, message);
        }

        /// <summary>
        /// This factory and the next three supply a ready message as the default, and any text the
        /// caller passes replaces it.
        /// </summary>
        public static Error PaymentCouponError(string message = "Coupon not found or not active")
        {
            return new Error(ErrorCodes.PaymentCoupon, message);
        }

        public static Error CouponUsesError(string message = "already use or coupon with maximum uses per customers")
        {
            return new Error(ErrorCodes.CouponUses, message);
        }

        public static Error OrderPriceError(string message = "order price is invalid")
        {
            return new Error(ErrorCodes.OrderPrice, message);
        }

        public static Error ShippingCountryError(string message = "Shipping not available for your country")
        {
            return new Error(ErrorCodes.ShippingCountry, message);
        }

        public static Error PaymentOrderDiscountError(string message = "")
        {
            return new Error(ErrorCodes.PaymentOrderDiscount, message);
        }

        /// <summary>
        /// This factory and EmailExistError build the same message; only the code differs,
        /// PaymentUserEmailExist here versus EmailExist there.
        /// </summary>
        public static Error PaymentUserEmailExistError()
        {
            return new Error(
                ErrorCodes.PaymentUserEmailExist,
                "This email already registered in system. Please login or use another email"
            );
        }

        public static Error EmailExistError()
        {
            return new Error(
                ErrorCodes.EmailExist,
                "This email already registered in system. Please login or use another email"
            );
        }

        public static Error UndefinedError(string message = "")
        {
            return new Error(ErrorCodes.Undefined, message);
        }

        public static Error ModelValidationError(string message = "")
        {
            return new Error(ErrorCodes.InvalidModel, message);
        }

        /// <summary>
        /// It takes no argument, so both the code and the message are fixed.
        /// </summary>
        public static Error OrderDetailsValidationError()
        {
            return new Error(ErrorCodes.InvalidOrderDatails, "Order details are not valid");
        }
    }
}
