/*
 * Defines the paged Blog.getList client request and its replies. The success reply echoes the
 * paging and sort settings and returns BlogPreview entries, optional Profile entries and a
 * nullable totalCount. Validate uses a shared static validator. It requires startFrom to be zero
 * or more, count to be above zero, and sortBy and sortOrder to be set. categoryAlias, withProfiles
 * and withTotalCount are not checked.
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.Blog;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Blog
{
    public sealed class GetList : ClientRequest
    {
        private sealed class Validator : AbstractRequestValidator<GetList>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd)
                    .Equal("Blog.getList");
                // startFrom 0 with count 10 passes; startFrom -1 or count 0 fails.
                RuleFor(_ => _.startFrom)
                    .GreaterThanOrEqualTo(0);
                RuleFor(_ => _.count)
                    .GreaterThan(0);
                // On enum fields FluentValidation's NotEmpty fails for the default value, so
                // sortBy and sortOrder cannot be their zero member.
                RuleFor(_ => _.sortBy)
                    .NotEmpty();
                RuleFor(_ => _.sortOrder)
                    .NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Blog.getListOk";
            public int startFrom;
            public int count;
            public int CategoryId;
            public SortBy sortBy;
            public SortOrder sortOrder;
            public bool withProfiles;
            public bool withTotalCount;
            public BlogPreview[] blogs;
            public Profile[] profiles;
            /// <summary>
            /// Nullable, so the reply can carry no count at all.
            /// </summary>
            public int? totalCount;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Blog.getListError";
        }

        public string cmd = "Blog.getList";

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        public int startFrom;
        public int count;
        public SortBy sortBy;
        public SortOrder sortOrder;
        public string categoryAlias;
        public bool withProfiles;
        public bool withTotalCount;
        private static readonly Validator SelfValidator = new Validator();
    }
}
