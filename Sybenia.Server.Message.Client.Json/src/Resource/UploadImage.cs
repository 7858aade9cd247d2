/*
 * Describes the request that uploads an image, sent as the string field image and tagged with an
 * ImageClass. On success the reply returns an Image; on failure it returns a size or guest code.
 * Validate runs the shared static Validator.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload.Resource;

namespace Sybenia.Server.Message.Client.Json.Current.Resource
{
    public sealed class UploadImage : ClientRequest
    {

        private static readonly Validator SelfValidator = new Validator();

        public string cmd = "Resource.uploadImage";
        public string image;
        public ImageClass imageClass;
        
        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<UploadImage>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Resource.uploadImage");
                
                // Rejects an image that is null, empty or whitespace. This validator adds no rule
                // for imageClass, so its default value passes.
                RuleFor(_ => _.image).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Resource.uploadImageOk";
            public Image image;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                InvalidMinImageSize = 1,
                InvalidMaxImageSize = 2,
                NeedRectangleImageSize = 3,
                GuestAuth = 4
            }

            public string cmd = "Resource.uploadImageError";
        }
    }
}
