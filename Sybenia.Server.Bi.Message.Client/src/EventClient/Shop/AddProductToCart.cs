/*
 * Carries the add-to-cart client event, built through a constructor that sets every property at
 * once. It validates more strictly than the other event classes: EventId and DeviceId must be 1 to
 * 50 characters long, and EventTime, ProductId and Price must each be at least 1.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Bi.Message.Client.Messages.EventClient.Shop
{
    public sealed class AddProductToCart : IEventClient
    {
        /// <summary>
        /// Parameter order differs from property order, and appVersion, deviceId, userId, adSource
        /// and adCampaign are all strings, so swapping two positional arguments still compiles;
        /// named arguments avoid this.
        /// </summary>
        public AddProductToCart(
            string eventId,
            int eventTime,
            int productId,
            int price,
            Payload.Platform platform,
            string appVersion,
            string deviceId,
            string userId,
            string adSource,
            string adCampaign,
            int? coinsAmount,
            int? diamondAmount,
            string videoId,
            string broadcastId)
        {
            EventId = eventId;
            EventTime = eventTime;
            ProductId = productId;
            Price = price;
            Platform = platform;
            AppVersion = appVersion;
            DeviceId = deviceId;
            UserId = userId;
            AdSource = adSource;
            AdCampaign = adCampaign;
            CoinsAmount = coinsAmount;
            DiamondAmount = diamondAmount;
            VideoId = videoId;
            BroadcastId = broadcastId;
        }

        [Required]
        [StringLength(50, MinimumLength = 1)]
        public string EventId { get; set; }

        /// <summary>
        /// Range(1, Int32.MaxValue) rejects 0 and negatives, so EventTime = 0 fails while 1 passes,
        /// unlike the plain [Required] ints in other events.
        /// </summary>
        [Required]
        [Range(1, Int32.MaxValue)]
        public int EventTime { get; set; }

        [Required]
        [Range(1, Int32.MaxValue)]
        public int ProductId { get; set; }

        [Required]
        [Range(1, Int32.MaxValue)]
        public int Price { get; set; }

        #region Interface members

        /// <inheritdoc />
        public string UserId { get; set; }

        /// <summary>
        /// Required rejects null, empty and whitespace-only values, and StringLength caps the
        /// length at 50, so a 51-character id fails.
        /// </summary>
        [Required]
        [StringLength(50, MinimumLength = 1)]
        public string DeviceId { get; set; }

        /// <inheritdoc />
        [Required]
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
        /// Video Id.
        /// </summary>
        public string VideoId { get; set; }

        /// <summary>
        /// Broadcast Id.
        /// </summary>
        public string BroadcastId { get; set; }
    }
}
