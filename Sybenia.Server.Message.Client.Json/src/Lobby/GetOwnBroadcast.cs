/*
 * Defines the request for a broadcast named by id, with its paired error and success replies and
 * its validation. The error reply lists numbered reasons. The success reply carries the broadcast
 * together with new-follower, income and device values.
 */
using Sybenia.Server.Message.Client.Json.Current.Payload.Lobby;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Lobby
{
    public sealed class GetOwnBroadcast : ClientRequest
    {
        /* === value === */

        public string cmd = "Lobby.getOwnBroadcast";

        public string broadcastId;



        /* === method === */
        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        /* === pair === */
        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Lobby.getOwnBroadcastrror";

            /// <summary>
            /// Explicit values keep each code's number fixed even if members are reordered or
            /// added.
            /// </summary>
            public enum Errors : int
            {
                BroadcastNotExists = 1,
                GuestAuth = 2,
                NotOwner = 3,
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Lobby.getOwnBroadcastOk";

            public Payload.Broadcast.Broadcast broadcast;

            public int newFollowers;

            public int income;
            public string deviceId;
        }


        /* === class only === */
        private sealed class Validator : AbstractRequestValidator<GetOwnBroadcast>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Lobby.getOwnBroadcast");

                // NotEmpty rejects a null, empty or whitespace-only id. The id's format is not
                // checked.
                RuleFor(_ => _.broadcastId).NotEmpty();
            }
        }
    }
}
