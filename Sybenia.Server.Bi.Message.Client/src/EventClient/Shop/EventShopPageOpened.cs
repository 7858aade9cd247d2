/*
 * Carries the client event for opening a shop page, adding a ProductId and the current and
 * previous page addresses to the shared IEventClient context. ProductId is an int, so its
 * [Required] mark is met by any value, 0 included, and DeviceId is the only property that can fail
 * a [Required] check.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Bi.Message.Client.Messages.EventClient.Shop
{
    /// <summary>
    /// Both page addresses are optional strings, stored as given.
    /// </summary>
    public sealed class EventShopPageOpened : IEventClient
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
        /// Product Id.
        /// </summary>
        [Required]
        public int ProductId { get; set; }

        /// <summary>
        /// First deeplink.
        /// </summary>
        public string PageAddress { get; set; }

        /// <summary>
        /// Second deeplink.
        /// </summary>
        public string PreviousPageAddress { get; set; }
    }
}
