/*
 * Describes the request that sends a list of RequestBagItem entries for the shopping bag. Its
 * success reply holds a CurrentBagStatus, and its error reply uses the same codes as
 * AddItemToBag's. Validate runs the shared static Validator.
 */
using FluentValidation;
using System.Collections.Generic;
using Sybenia.Server.Message.Client.Json.Current.Payload.Shopping;

namespace Sybenia.Server.Message.Client.Json.Current.ShoppingBag
{
    public class UpdateBag : ClientRequest
    {

        /// <summary>
        /// Created once per class and reused.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();

        public string cmd = "Shopping.updateBag";
        public List<RequestBagItem> items;

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<UpdateBag>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Shopping.updateBag");

                // NotNull lets an empty list pass, and no rule checks the entries inside it.
                RuleFor(_ => _.items).NotNull();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Shopping.updateBagOk";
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

            public string cmd = "Shopping.updateBagError";
        }
    }
}
