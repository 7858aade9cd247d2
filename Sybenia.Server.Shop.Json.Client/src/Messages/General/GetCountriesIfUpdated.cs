/*
 * Conditional country list request. The client sends its Version, and a reply holds either a new
 * CountryInfo list with a version, or null with the client's version.
 */
using Sybenia.Server.Shop.Json.Client.Payload;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.General
{
    /// <summary>
    /// Does not derive from ClientRequest, unlike the category requests.
    /// </summary>
    public sealed class GetCountriesIfUpdated
    {
        public int Version { get; set; }

        /// <summary>
        /// Passes null for CountryInfo and the client's own Version. A not-changed reply therefore
        /// carries no country list, only the version the client sent.
        /// </summary>
        public Response GetNotChangedResponse()
        {
            return new Response(null, Version);
        }

        public sealed class Response
        {
            [Required]
            public List<CountryInfo> CountryInfo { get; }

            /// <summary>
            /// Countries version.
            /// </summary>
            [Required]
            public int Version { get; }

            public Response(
                List<CountryInfo> countryInfo,
                int version)
            {
                CountryInfo = countryInfo;
                Version = version;
            }
        }
    }
}
