/*
 * Defines the GetBlogCategoryList client request, which takes no parameters. Its success reply
 * returns a BlogCategory array under "Blog.getCategoryListOk" and its error reply uses
 * "Blog.getCategoryListError". Validate runs a shared static validator that only checks cmd equals
 * "Blog.getCategoryList".
 */
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.Blog;

namespace Sybenia.Server.Message.Client.Json.Current.Blog
{
    public sealed class GetBlogCategoryList : ClientRequest
    {
        private sealed class Validator : AbstractRequestValidator<GetBlogCategoryList>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd)
                    .Equal("Blog.getCategoryList");
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Blog.getCategoryListOk";
            public BlogCategory[] categories;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Blog.getCategoryListError";
        }

        public string cmd = "Blog.getCategoryList";

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private static readonly Validator SelfValidator = new Validator();
    }
}
