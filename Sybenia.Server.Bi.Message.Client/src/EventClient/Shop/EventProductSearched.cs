/*
 * Carries the client event for a product search, adding the search phrase and the current and
 * previous page addresses to the shared IEventClient context. SearchPhrase and DeviceId are
 * [Required], so null, empty or whitespace-only values fail validation, while both page addresses
 * are optional and may be null.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Bi.Message.Client.Messages.EventClient.Shop
{
    /// <summary>
    /// Data only; the search phrase is stored as given, with no trimming or length limit.
    /// </summary>
    public sealed class EventProductSearched : IEventClient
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
        /// Search phrase.
        /// </summary>
        [Required]
        public string SearchPhrase { get; set; }
        
        /// <summary>
        /// Page address.
        /// </summary>
        public string PageAddress { get; set; }

        /// <summary>
        /// Previous page address.
        /// </summary>
        public string PreviousPage { get; set; }
    }   
}
