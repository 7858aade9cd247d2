/*
 * Describes the request for a signed upload URL for a named file of a given FileType. The reply
 * returns that signed URL together with a cdnUrl and expiredAt. Validate uses one static Validator
 * that requires cmd, fileName and fileType.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Resource;

namespace Sybenia.Server.Message.Client.Json.Current.Resource
{
    public sealed class GetUploadSignedUrl : ClientRequest
    {

        private static readonly Validator SelfValidator = new Validator();

        public string cmd = "Resource.getUploadSignedUrl";
        public string fileName;
        public FileType fileType;

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<GetUploadSignedUrl>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Resource.getUploadSignedUrl");

                RuleFor(_ => _.fileName).NotEmpty();
                // For an enum, NotEmpty fails on the default value 0. A fileType that is left
                // unset or sent as 0 is therefore rejected.
                RuleFor(_ => _. fileType).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Resource.getUploadSignedUrlOk";
            public string cdnUrl;
            public string signedUrl;
            public int expiredAt;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                GuestAuth = 0,
                EmptyField = 1
            }

            public string cmd = "Resource.getUploadSignedUrlError";
        }
    }
}
