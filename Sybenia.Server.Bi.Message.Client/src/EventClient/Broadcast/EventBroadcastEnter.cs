/*
 * Carries the client event for entering a broadcast: the shared IEventClient context plus a
 * BroadcastId. DeviceId and BroadcastId are both marked [Required], so DataAnnotations validation
 * rejects null, empty or whitespace-only values for them.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Bi.Message.Client.Messages.EventClient.Broadcast
{
    /// <summary>
    /// Sealed data holder with no logic; every property is a plain settable auto-property.
    /// </summary>
    public sealed class EventBroadcastEnter : IEventClient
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
    }   
}
