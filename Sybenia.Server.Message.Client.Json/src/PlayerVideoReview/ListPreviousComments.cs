/*
 * Defines the request for comments on a review that come before a given comment, with its replies.
 * Validate requires the command string, a non-empty review id, a non-empty last-available comment
 * id and a count above zero. The reply lists comment views and profiles.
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
    public sealed class ListPreviousComments : ClientRequest
    {
        public string cmd = "PlayerVideoReview.listPreviousComments";

        public string reviewId;
        /// <summary>
        /// Required here. The validator rejects null, empty or whitespace-only values.
        /// </summary>
        public string lastAvailableCommentId;
        /// <summary>
        /// Optional: no rule covers it, so null passes.
        /// </summary>
        public string referencedCommentId;

        public int count;
        public bool withProfiles;

        private class Validator : AbstractRequestValidator<ListPreviousComments>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd                  ).Equal("PlayerVideoReview.listPreviousComments");
                RuleFor(_ => _.reviewId             ).NotEmpty();
                RuleFor(_ => _.lastAvailableCommentId).NotEmpty();
                // A count of 0 fails and 1 passes. No upper limit is checked.
                RuleFor(_ => _.count                ).GreaterThan(0);

            }
        }

        private static readonly Validator SelfValidator = new Validator();

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }


        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideoReview.listPreviousCommentsOk";

            public List<CommentViewInfo> previousComments;
            public List<Profile> userProfiles;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public string cmd = "PlayerVideoReview.listPreviousCommentsError";

            public enum Errors
            {
                ReviewNotExists  = 1,
                /// <summary>
                /// EntityMismatch is 3 here but 2 in ListLastComments. ReviewNotExists is 1 in
                /// both.
                /// </summary>
                CommentNotFound  = 2,
                EntityMismatch   = 3,
            }
        }
    }
}
