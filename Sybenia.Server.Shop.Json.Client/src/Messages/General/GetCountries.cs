using Sybenia.Server.Shop.Json.Client.Payload;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.General
{
    public sealed class GetCountries
    {
        /// <summary>
        /// Both a name map and detailed country info are sent, so clients can pick either form.
        /// </summary>
        public sealed class Response
        {
            /// <summary>
            /// List of countries for UI purposes only.
            /// Mapping ISO 3166-1 alpha-2 codes to country names.
            /// Should be used for representing country
            /// names to user.
            /// </summary>
            [Required]
            public Dictionary<string, string> Countries { get; }
            
            /// <summary>
            /// Full country records, used beyond display, unlike the name map above.
            /// </summary>
            [Required]
            public List<CountryInfo> CountryInfo { get; }
            
            /// <summary>
            /// Countries version.
            /// </summary>
            [Required]
            public int Version { get; }

            public Response(
                Dictionary<string, string> countries,
                List<CountryInfo> countryInfo,
                int version)
            {
                Countries = countries;
                CountryInfo = countryInfo;
                Version = version;
            }
        }
    }
}
