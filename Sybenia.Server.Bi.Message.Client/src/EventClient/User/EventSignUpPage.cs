/*
 * Carries the client event for the sign-up page, adding the page address and an optional previous
 * action to the shared IEventClient context.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Bi.Message.Client.Messages.EventClient.User
{
    /// <summary>
    /// Apart from DeviceId nothing here is [Required]; UserId, PageAddress and PreviousAction may
    /// all be null and still pass validation, so an event with only a non-blank DeviceId is valid.
    /// </summary>
    public sealed class EventSignUpPage : IEventClient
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
        /// Page address.
        /// </summary>
        public string PageAddress { get; set; }

        /// <summary>
        /// Previous action taken by user, optional.
        /// </summary>
        public string PreviousAction { get; set; }
    }
}
