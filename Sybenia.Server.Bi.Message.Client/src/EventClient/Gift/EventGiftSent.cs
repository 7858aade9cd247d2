using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Bi.Message.Client.Messages.EventClient.Gift
{
    /// <summary>
    /// Gift event. BroadcastId and VideoId are both optional, so neither, one or both may be
    /// present.
    /// </summary>
    public sealed class EventGiftSent : IEventClient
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
        /// Broadcast id.
        /// </summary>
        public string BroadcastId { get; set; }

        /// <summary>
        /// Video id.
        /// </summary>
        public string VideoId { get; set; }

        /// <summary>
        /// Gift id.
        /// </summary>
        [Required]
        public string GiftId { get; set; }

        /// <summary>
        /// Gift price in coins.
        /// </summary>
        [Required]
        public int GiftCoinPrice { get; set; }
    }
}
