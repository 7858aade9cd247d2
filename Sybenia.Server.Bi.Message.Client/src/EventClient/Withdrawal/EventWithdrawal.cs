/*
 * Carries the client event for a withdrawal, adding a total, a broadcaster share and a platform
 * share, all as whole int amounts, to the shared IEventClient context. The three amounts are
 * stored independently, and nothing here checks how they relate to one another.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Bi.Message.Client.Messages.EventClient.Withdrawal
{
    /// <summary>
    /// Each amount is an int, so [Required] is met by any value, 0 or negative included, and
    /// fractional amounts cannot be carried.
    /// </summary>
    public sealed class EventWithdrawal : IEventClient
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
        /// Withdrawal sum amount.
        /// </summary>
        [Required]
        public int WithdrawalTotalAmountUsd { get; set; }

        /// <summary>
        /// Withdrawal broadcaster amount.
        /// </summary>
        [Required]
        public int WithdrawalBroadcasterAmountUsd { get; set; }

        /// <summary>
        /// Withdrawal platform amount.
        /// </summary>
        [Required]
        public int WithdrawalPlatformAmountUsd { get; set; }
    }
}
