/*
 * Carries the client event sent when a broadcast finishes, adding BroadcastId and three int totals
 * for duration, gifts and likes to the shared IEventClient context. Only DeviceId and BroadcastId
 * can fail a [Required] check, because the three int properties can never be null, so any value
 * passes, including 0 or a negative.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Bi.Message.Client.Messages.EventClient.Broadcast
{
    /// <summary>
    /// Holds values only; the totals are not checked against each other or against BroadcastId.
    /// </summary>
    public sealed class EventBroadcastFinished : IEventClient
    {
        #region Interface members

        /// <inheritdoc />
        public string UserId { get; set; }

        /// <inheritdoc />
        [Required]
        public string DeviceId { get; set; }

        /// <inheritdoc />
        public Payload.Platform Platform { get; set; }

        /// <inheritdoc />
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
        /// Broadcast Id.
        /// </summary>
        [Required]
        public string BroadcastId { get; set; }

        /// <summary>
        /// Broadcast duration.
        /// </summary>
        [Required]
        public int BroadcastDuration { get; set; }

        /// <summary>
        /// Gifts received.
        /// </summary>
        [Required]
        public int BroadcastGiftsReceived { get; set; }

        /// <summary>
        /// Likes received.
        /// </summary>
        [Required]
        public int BroadcastLikesReceived { get; set; }
    }
}
