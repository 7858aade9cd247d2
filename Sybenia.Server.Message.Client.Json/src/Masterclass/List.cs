/*
 * Defines the paged masterclass list request with an optional total count. It also defines the
 * error and success replies and the validation of the command name and paging values.
 */
using System.Collections.Generic;
using Sybenia.Server.Message.Client.Json.Current.Payload.Masterclass;
using FluentValidation;
using FluentValidation.Results;

namespace Sybenia.Server.Message.Client.Json.Current.Masterclass
{
    public sealed class List : ClientRequest
    {
        public string cmd = "Masterclass.list";

        public int startFrom;
        public int count;
        public bool withTotalCount;

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "Masterclass.listError";

            public enum Errors : int
            {
                WrongFieldValue = 1
            }
        }
        
        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "Masterclass.listOk";
            /// <summary>
            /// Fully qualified because, inside this namespace, a bare Masterclass would name the
            /// namespace rather than the payload type.
            /// </summary>
            public Sybenia.Server.Message.Client.Json.Current.Payload.Masterclass.Masterclass[] masterclasses;
            /// <summary>
            /// Nullable, and pairs with the request's withTotalCount flag.
            /// </summary>
            public int? totalCount;
        }

        private sealed class Validator : AbstractRequestValidator<List>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("Masterclass.list");
                RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
                // startFrom must be 0 or more and count at least 1. For example, startFrom 10 with
                // count 10 passes, while count 0 fails.
                RuleFor(_ => _.count).GreaterThan(0);
            }
        }
    }

    
}
