/*
 * Describes the request that marks one platform notification as viewed by its id, along with its
 * replies. The success reply returns a platformNotificationId. The error reply distinguishes a
 * guest caller from a notification that is not found. Validate runs the shared static Validator.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;

namespace Sybenia.Server.Message.Client.Json.Current.Service
{
    public class ViewedPlatformNotification : ClientRequest
    {

        /// <summary>
        /// A shared instance created once with the class.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();

        public string cmd = "Service.viewedPlatformNotification";
        public string platformNotificationId;

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<ViewedPlatformNotification>
        {
            public Validator()
            {
                RuleFor(update => update.cmd).Equal("Service.viewedPlatformNotification");

                // NotEmpty rejects ids that are null, empty or whitespace.
                RuleFor(_ => _.platformNotificationId).NotEmpty();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Service.viewedPlatformNotificationOK";
            public string platformNotificationId;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                GuestAuth = 1,
                NotFound = 2
            }

            public string cmd = "Service.viewedPlatformNotificationError";
        }
    }
}
