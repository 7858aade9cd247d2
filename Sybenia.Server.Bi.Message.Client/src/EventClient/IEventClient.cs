using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Bi.Message.Client.Messages.EventClient
{
    /// <summary>
    /// Fields shared by every client event. Attributes declared here are not applied to
    /// implementing classes, so each class repeats its own [Required].
    /// </summary>
    public interface IEventClient
    {
        /// <summary>
        /// User unique identity, optional.
        /// </summary>
        string UserId { get; set; }

        /// <summary>
        /// Device unique identity.
        /// </summary>
        [Required]
        string DeviceId { get; set; }

        /// <summary>
        /// User device platform type.
        /// </summary>
        Payload.Platform Platform { get; set; }

        /// <summary>
        /// Application version.
        /// </summary>
        string AppVersion { get; set; }

        /// <summary>
        /// Application source.
        /// </summary>
        string AdSource { get; set; }

        /// <summary>
        /// Application campaign.
        /// </summary>
        string AdCampaign { get; set; }

        /// <summary>
        /// Current user coins balance.
        /// </summary>
        int? CoinsAmount { get; set; }

        /// <summary>
        /// Current user dimonds balance.
        /// </summary>
        int? DiamondAmount { get; set; }
    }
}
