using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Bi.Message.Client.Messages.EventClient.Purchase
{
    /// <summary>
    /// Coin purchase event. Only CoinsPackId is actually checked, and only for being non-empty. The
    /// int fields pass validation with any value, 0 included.
    /// </summary>
    public sealed class EventOrderCoins : IEventClient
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
        /// Basic coins amount.
        /// </summary>
        [Required]
        public int CoinsBaseAmount { get; set; }

        /// <summary>
        /// Bonus coins amount.
        /// </summary>
        [Required]
        public int CoinsBonusAmount { get; set; }

        /// <summary>
        /// Coins pack from config.
        /// </summary>
        [Required]
        public string CoinsPackId { get; set; }

        /// <summary>
        /// Total spent real money.
        /// </summary>
        [Required]
        public int TotalPrice { get; set; }
    }
}
