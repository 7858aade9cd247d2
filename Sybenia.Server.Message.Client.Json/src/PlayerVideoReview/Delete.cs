/*
 * Defines the request that deletes a review by its id, with a success reply that carries only its
 * command string and an error reply that lists the failure reasons. Validate hands the object to a
 * shared static validator that checks the command string and a non-blank reviewId.
 */
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideoReview
{
    public sealed class Delete : ClientRequest
    {
        private static readonly Validator SelfValidator = new Validator();
        public string cmd = "PlayerVideoReview.delete";
        public string reviewId;

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<Delete>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("PlayerVideoReview.delete");
                // NotEmpty rejects null, an empty string and whitespace-only text.
                RuleFor(_ => _.reviewId).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideoReview.deleteOk";
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                GuestAuth = 1,
                ReviewNotExists,
                EmptyFields,
                AuthorMismatch
            }

            public string cmd = "PlayerVideoReview.deleteError";
        }
    }
}
