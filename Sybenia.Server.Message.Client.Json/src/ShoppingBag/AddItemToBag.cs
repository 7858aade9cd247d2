/*
 * Describes the request that adds one RequestBagItem to the shopping bag, with a success reply
 * holding the resulting CurrentBagStatus and an error reply. Validate runs a single static
 * Validator that checks cmd and that item is present.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Shopping;

namespace Sybenia.Server.Message.Client.Json.Current.ShoppingBag
{
    public class AddItemToBag : ClientRequest
    {

        private static readonly Validator SelfValidator = new Validator();

        public string cmd = "Shopping.addItemToBag";
        public RequestBagItem item;

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<AddItemToBag>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Shopping.addItemToBag");

                // NotNull checks only that item exists. The item's own fields are not validated
                // here.
                RuleFor(_ => _.item).NotNull();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Shopping.addItemToBagOk";
            /// <summary>
            /// The whole bag as a CurrentBagStatus, not just the added item.
            /// </summary>
            public CurrentBagStatus bag;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                GuestAuth = 1,
                ItemNotFound = 2,
                FreeItem = 3,
            }

            public string cmd = "Shopping.addItemToBagError";
        }
    }
}
