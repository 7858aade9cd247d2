/*
 * Describes the request that removes one RequestBagItem from the shopping bag, with a success
 * reply holding the bag's CurrentBagStatus and an error reply. Validate runs a single static
 * Validator that checks cmd and that item is present.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Shopping;

namespace Sybenia.Server.Message.Client.Json.Current.ShoppingBag
{
    public class RemoveItemFromBag : ClientRequest
    {

        private static readonly Validator SelfValidator = new Validator();

        public string cmd = "Shopping.removeItemFromBag";
        public RequestBagItem item;

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<RemoveItemFromBag>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Shopping.removeItemFromBag");

                // Only null fails this rule. The item's own fields get no rule here.
                RuleFor(_ => _.item).NotNull();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Shopping.removeItemFromBagOk";
            public CurrentBagStatus bag;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                GuestAuth = 1,
                /// <summary>
                /// Unlike AddItemToBag's error codes, there is no FreeItem code here.
                /// </summary>
                ItemNotFound = 2
            }

            public string cmd = "Shopping.removeItemFromBagError";
        }
    }
}
