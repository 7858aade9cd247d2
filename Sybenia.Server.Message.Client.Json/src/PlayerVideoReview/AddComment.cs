/*
 * Defines the add-comment request on a review and its success and error replies. Validate passes
 * the whole object to one shared static validator that checks the command string and that reviewId
 * and textParts are present, and OnSuccess returns a CommentViewInfo.
 */
using System.Collections.Generic;
using FluentValidation;
using FluentValidation.Results;
using Sybenia.Server.Message.Client.Json.Current.Payload.Comment;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideoReview
{
    public sealed class AddComment : ClientRequest
    {
        /// <summary>
        /// Created once for the type and shared by every Validate call, so the rules are built a
        /// single time.
        /// </summary>
        private static readonly Validator SelfValidator = new Validator();
        public string cmd = "PlayerVideoReview.addComment";
        public string reviewId;
        public List<TextStructurePart> textParts;
        public string referencedCommentId;

        public override ValidationResult Validate()
        {
            return SelfValidator.Validate(this);
        }

        private sealed class Validator : AbstractRequestValidator<AddComment>
        {
            public Validator()
            {
                RuleFor(_ => _.cmd).Equal("PlayerVideoReview.addComment");
                RuleFor(_ => _.reviewId).NotNull();
                // NotNull lets an empty list pass, and only a missing list fails;
                // referencedCommentId has no rule, so it may be null.
                RuleFor(_ => _.textParts).NotNull();
            }
        }

        public sealed class OnSuccess : ServerResponse
        {
            public string cmd = "PlayerVideoReview.addCommentOk";
            public CommentViewInfo commentViewInfo;
        }

        public sealed class OnError : ServerErrorResponse
        {
            public enum Errors
            {
                /// <summary>
                /// Members are numbered from 1, so UserBanned is 7, and inserting a member in the
                /// middle shifts every later value.
                /// </summary>
                ReviewNotExists = 1,
                ReferencedCommentNotFound,
                UserNotFound,
                GuestAuth,
                EntityMismatch,
                CommentingDisabled,
                UserBanned
            }

            public string cmd = "PlayerVideoReview.addCommentError";
        }
    }
}
