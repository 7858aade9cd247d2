/*
 * Describes the request that lists platform notifications, which carries nothing but cmd, along
 * with its replies. Validate runs the shared static Validator, whose only rule here checks cmd.
 * The success reply returns an array of PlatformNotification, and the error reply has a single
 * GuestAuth code.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;

namespace Sybenia.Server.Message.Client.Json.Current.Service
{
    public class ListPlatformNotification : ClientRequest
    {

        /// <summary>
        /// Built once and reused by every Validate call.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();

        public string cmd = "Service.listPlatformNotification";

        public override FluentValidation.Results.ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<ListPlatformNotification>
        {
            public Validator()
            {
                RuleFor(update => update.cmd).Equal("Service.listPlatformNotification");
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Service.listPlatformNotificationOk";
            public PlatformNotification[] platformNotifications;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                GuestAuth = 1
            }

            public string cmd = "Service.viewedPlatformNotificationError";
        }
    }
}
