using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Bi.Message.Client.Messages.EventClient.Video
{
    /// <summary>
    /// Event for a video upload. It repeats [Required] on DeviceId because DataAnnotations
    /// validation reads the class's own properties, not the interface's attributes.
    /// </summary>
    public sealed class EventVideoUpload : IEventClient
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
        /// Video id.
        /// </summary>
        [Required]
        public string VideoId { get; set; }

        /// <summary>
        /// Video name.
        /// </summary>
        [Required]
        public string VideoName { get; set; }

        /// <summary>
        /// Video length.
        /// </summary>
        [Required]
        public int VideoLength { get; set; }

        /// <summary>
        /// Video category.
        /// </summary>
        [Required]
        public string VideoCategory { get; set; }

        /// <summary>
        /// Shop product id's.
        /// </summary>
        public string ProductList { get; set; }
    }
}
