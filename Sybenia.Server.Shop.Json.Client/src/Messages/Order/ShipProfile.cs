using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.Order
{
    /// <summary>
    /// AllowEmptyStrings false makes Required reject an empty string as well as null.
    /// </summary>
    public class ShipProfile
    {
        /// <summary>
        /// Person full name
        /// </summary>
        [StringLength(50)]
        [Required(AllowEmptyStrings = false)]
        public string FullName { get; set; }

        /// <summary>
        /// Person Address
        /// </summary>
        [StringLength(84)]
        [Required(AllowEmptyStrings = false)]
        public string Address { get; set; }

        /// <summary>
        /// Person City
        /// </summary>
        [StringLength(84)]
        [Required(AllowEmptyStrings = false)]
        public string City { get; set; }

        /// <summary>
        /// Only for USA
        /// e.g. AK|AL|AR|AZ|CA|CO|CT|DC|DE|FL|GA|HI|IA|ID|IL|IN|KS|KY|LA|MA|MD|ME|MI|MN|MO|MS|MT|NC|ND|NE|NH|NJ|NM|NV|NY|OH|OK|OR|PA|RI|SC|SD|TN|TX|UT|VA|VT|WA|WI|WV|WY
        /// </summary>
        [StringLength(84)]
        public string State { get; set; }

        /// <summary>
        /// ISO 3166-1 alpha-2 country code for person address
        /// </summary>
        [StringLength(2, MinimumLength = 2)]
        [Required(AllowEmptyStrings = false)]
        public string CountryCode { get; set; }

        /// <summary>
        /// Zip code for person address
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        [StringLength(8)]
        public string Zip { get; set; }

        /// <summary>
        /// Phone number
        /// </summary>
        [StringLength(20)]
        public string Phone { get; set; }
    }
}
