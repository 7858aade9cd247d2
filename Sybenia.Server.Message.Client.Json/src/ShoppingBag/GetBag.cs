/*
 * Describes the request that fetches the shopping bag, which carries only cmd. It comes with a
 * CurrentBagStatus reply and an error reply for a missing user or a guest caller. Validate runs
 * the shared static Validator, whose one rule here checks cmd.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Shopping;

namespace Sybenia.Server.Message.Client.Json.Current.ShoppingBag
{
    public class GetBag : ClientRequest
    {
        /// <summary>
        /// Built once for the class and reused on each call.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();

        public string cmd = "Shopping.getBag";

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<GetBag>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Shopping.getBag");
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Shopping.getBagOk";
            public CurrentBagStatus bag;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                UserNotFound = 1,
                GuestAuth = 2
            }

            public string cmd = "Shopping.getBagError";
        }
    }
}
