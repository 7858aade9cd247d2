using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Bi.Message.Client.Messages.EventClient.Broadcast
{
    /// <summary>
    /// Broadcast start event. Name, category and id must be non-empty strings. ProductList is
    /// optional text and its format is not checked here.
    /// </summary>
    public sealed class EventBroadcastStarted : IEventClient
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
        [Required]
        public string BroadcastId { get; set; }

        /// <summary>
        /// Broadcast name.
        /// </summary>
        [Required]
        public string BroadcastName { get; set; }

        /// <summary>
        /// Broadcast category.
        /// </summary>
        [Required]
        public string BroadcastCategory { get; set; }

        /// <summary>
        /// Broadcast product list. Format: { ProductId, Seconds broadcast }: [ "id1", "id2", "id3" ].
        /// </summary>
        public string ProductList { get; set; }
    }
}
