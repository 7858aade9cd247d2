/*
 * Carries the client event for watching a video, adding the video id and its like, watch and
 * comment counts to the shared IEventClient context. Unlike most events here, it also marks
 * Platform and AppVersion as [Required].
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Bi.Message.Client.Messages.EventClient.Video
{
    public sealed class EventVideoWatch : IEventClient
    {
        #region Interface members

        /// <inheritdoc />
        public string UserId { get; set; }

        /// <inheritdoc />
        [Required]
        public string DeviceId { get; set; }

        /// <summary>
        /// Platform is an enum and is never null, so [Required] here is met by every value,
        /// Undefined (0) included.
        /// </summary>
        [Required]
        public Payload.Platform Platform { get; set; }

        /// <summary>
        /// Unlike in the interface, AppVersion here must be non-null and non-blank to pass
        /// validation.
        /// </summary>
        [Required]
        public string AppVersion { get; set; }

        /// <inheritdoc />
        public string AdSource { get; set; }

        /// <inheritdoc />
        public string AdCampaign { get; set; }

        /// <inheritdoc />
        public int? CoinsAmount { get; set; }

        /// <inheritdoc />
        public int? DiamondAmount { get; set; }

        #endregion

        /// <summary>
        /// Video id.
        /// </summary>
        [Required]
        public string VideoId { get; set; }

        /// <summary>
        /// Video like count.
        /// </summary>
        [Required]
        public int VideoLikeAmount { get; set; }

        /// <summary>
        /// Video watch count.
        /// </summary>
        [Required]
        public int VideoWatchAmount { get; set; }

        /// <summary>
        /// Video comment count.
        /// </summary>
        [Required]
        public int VideoCommentAmount { get; set; }
    }
}
