using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Bi.Message.Client.Messages.EventClient.Shop
{
    /// <summary>
    /// Checkout event. The Required attribute on an int never fails, so a TotalPrice or
    /// ShippingPrice of 0 passes validation.
    /// </summary>
    public sealed class EventCheckout : IEventClient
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
        /// User email.
        /// </summary>
        public string UserEmail { get; set; }

        /// <summary>
        /// Cart product full price.
        /// </summary>
        [Required]
        public int TotalPrice { get; set; }

        /// <summary>
        /// Cart product shipping price.
        /// </summary>
        [Required]
        public int ShippingPrice { get; set; }
    }
}
