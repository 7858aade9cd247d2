/*
 * Defines the Blog.getRelatedList client request, which names a source blog by id or alias and
 * asks for related entries. The success reply echoes count, startFrom and withProfiles and returns
 * BlogPreview and Profile arrays. The error reply carries BlogNotFound = 1. The shared static
 * validator requires the exact cmd, a count above zero, and at least one non-empty source key.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.Blog;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Blog
{
    public sealed class GetRelatedList : ClientRequest
    {
        private sealed class Validator : AbstractRequestValidator<GetRelatedList>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd)
                    .Equal("Blog.getRelatedList");
                // count 0 or negative fails; startFrom has no rule, so negative values pass
                // validation.
                RuleFor(_ => _.count)
                    .GreaterThan(0);

                // Checked on both alias and id, so both empty yields two identical failures;
                // either one set, e.g. alias "a" with id null, passes both.
                RuleFor(_ => _.alias)
                    .Must((@as, param) => IsValidSource(@as.alias, @as.id))
                    .WithMessage("Alias and blog id can't be empty");
                RuleFor(_ => _.id)
                    .Must((@as, param) => IsValidSource(@as.alias, @as.id))
                    .WithMessage("Alias and blog id can't be empty");
            }

            /// <summary>
            /// The OR is symmetric, so the order in which the callers pass alias and id does not
            /// change the result.
            /// </summary>
            private bool IsValidSource(string id, string alias)
            {
                return !string.IsNullOrEmpty(id) || !string.IsNullOrEmpty(alias);
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Blog.getRelatedListOk";
            public int count;
            public int startFrom;
            public bool withProfiles;
            public BlogPreview[] blogs;
            public Profile[] profiles;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                BlogNotFound = 1
            }

            public string cmd = "Blog.getRelatedListError";
        }

        public string cmd = "Blog.getRelatedList";

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        public string id;
        public string alias;
        public bool withProfiles;
        public int count;
        public int startFrom;
        private static readonly Validator SelfValidator = new Validator();
    }
}
