/*
 * Defines the request for deleting a player video by id, with its replies. Validate checks the
 * command string and that id is not null.
 */
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;


namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo
{
    public sealed class Delete : ClientRequest
    {
        public string cmd = "PlayerVideo.delete";

        public string id;

        private class Validator : AbstractRequestValidator<Delete>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd     ).Equal("PlayerVideo.delete");
                // NotNull still lets an empty id string pass.
                RuleFor(_ => _.id       ).NotNull();

            }
        }

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }


        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideo.deleteOk";

            /// <summary>
            /// The reply carries a Video payload, not only an acknowledgement.
            /// </summary>
            public Video video;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "PlayerVideo.deleteError";

            public enum Errors
            {
                /// <summary>
                /// The explicit values start at 1, and none of them is 0.
                /// </summary>
                PlayerVideoNotFound = 1,
                GuestAuth           = 2,
                OwnerError          = 3,
            }
        }
    }
}
