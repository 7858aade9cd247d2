using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Bi.Message.Client.Messages.EventClient.User
{
    /// <summary>
    /// Registration event. Email, name and nick must be non-empty strings. No format or length is
    /// checked, so any non-empty text passes.
    /// </summary>
    public sealed class EventUserRegistered : IEventClient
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
        [Required]
        public string UserEmail { get; set; }

        /// <summary>
        /// User real name.
        /// </summary>
        [Required]
        public string UserName { get; set; }

        /// <summary>
        /// User nick/login.
        /// </summary>
        [Required]
        public string UserNick { get; set; }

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
