/*
 * Defines the Blog.getOne client request, which finds one blog by id or by alias. Its success
 * reply carries the Blog and an optional PublicProfile, and its error reply carries BlogNotFound =
 * 1. The shared static validator requires the exact cmd and at least one of alias or id to be
 * non-empty.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Blog
{
    public sealed class GetOne : ClientRequest
    {
        private sealed class Validator : AbstractRequestValidator<GetOne>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd)
                    .Equal("Blog.getOne");

                // The same check is attached to both alias and id, so a request with both empty
                // reports two failures with the same message.
                RuleFor(_ => _.alias)
                    .Must((@as, param) => IsValidSource(@as.alias, @as.id))
                    .WithMessage("Alias and blog id can't be empty");
                RuleFor(_ => _.id)
                    .Must((@as, param) => IsValidSource(@as.alias, @as.id))
                    .WithMessage("Alias and blog id can't be empty");
            }

            /// <summary>
            /// Returns true when either argument is non-empty; the OR makes argument order
            /// irrelevant, e.g. (null, "x") and ("x", null) both pass.
            /// </summary>
            private bool IsValidSource(string id, string alias)
            {
                return !string.IsNullOrEmpty(id) || !string.IsNullOrEmpty(alias);
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Blog.getOneOk";
            public Payload.Blog.Blog blog;
            public bool withProfile;
            public PublicProfile profile;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                BlogNotFound = 1
            }

            public string cmd = "Blog.getOneError";
        }

        public string cmd = "Blog.getOne";

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        public string id;
        public string alias;
        public bool withProfile;
        private static readonly Validator SelfValidator = new Validator();
    }
}
