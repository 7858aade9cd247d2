/*
 * Defines the request for the most recent comments on a video review, with its replies. Validate
 * requires the command string, a non-empty review id and a count above zero. The reply holds a
 * list of comment views and a list of profiles.
 */
using System.Collections.Generic;
using FluentValidation;
using FluentValidation.Results;

using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;
using Sybenia.Server.Message.Client.Json.Current.Payload.Comment;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;


namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideoReview
{
    public sealed class ListLastComments : ClientRequest
    {
        public string cmd = "PlayerVideoReview.listLastComments";

        public string reviewId;
        /// <summary>
        /// Optional: no rule covers it, so null passes.
        /// </summary>
        public string referencedCommentId;

        /// <summary>
        /// Must be above zero, so 0 fails and 1 is the lowest accepted value. No upper bound is
        /// checked here.
        /// </summary>
        public int count;
        /// <summary>
        /// False when unset.
        /// </summary>
        public bool withProfiles;

        private class Validator : AbstractRequestValidator<ListLastComments>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd            ).Equal("PlayerVideoReview.listLastComments");
                RuleFor(_ => _.reviewId       ).NotEmpty();
                // GreaterThan(0) rejects the int default, so a request that never sets count fails
                // validation.
                RuleFor(_ => _.count          ).GreaterThan(0);

            }
        }

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }


        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideoReview.listLastCommentsOk";

            public List<CommentViewInfo> lastComments;
            /// <summary>
            /// These are lists, while ListNextForVideo returns its reviews and profiles as arrays.
            /// </summary>
            public List<Profile> userProfiles;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "PlayerVideoReview.listLastCommentsError";

            public enum Errors
            {
                ReviewNotExists  = 1,
                EntityMismatch   = 2,
            }
        }
    }
}
