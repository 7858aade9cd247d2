/*
 * Defines a request with no parameters that asks for live counts per category, and its success
 * reply. Unlike the other lobby requests here, it declares no error reply.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast;

namespace Sybenia.Server.Message.Client.Json.Current.Lobby
{
    public class LiveNowCountByCategories : ClientRequest
    {
        public string cmd = "Lobby.liveNowCountByCategories";

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Lobby.liveNowCountByCategoriesOk";
            public CategoryCount[] CategoryCounts;
        }

        private sealed class Validator : AbstractRequestValidator<LiveNowCountByCategories>
        {
            /// <summary>
            /// Declares no rules of its own, since the request carries nothing beyond cmd.
            /// </summary>
            public Validator()
            {
               
            }
        }
    }
}
