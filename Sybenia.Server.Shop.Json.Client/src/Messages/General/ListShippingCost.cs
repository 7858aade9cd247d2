/*
 * Shipping cost request with an optional version. Its reply holds a list of CountryShipping
 * entries and a required version.
 */
using Sybenia.Server.Shop.Json.Client.Payload;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.General
{
    public class ListShippingCost
    {
        public int? Version { get; set; }

        public bool WithCountriesInfo { get; set; }


        public Response GetNotChangedResponse()
        {
            // A null Version becomes 0. For example, Version = null gives Response(null, 0), and
            // Version = 7 gives Response(null, 7).
            return new Response(null, Version ?? 0);
        }

        public sealed class Response
        {
            [Required]
            public List<CountryShipping> ShippingCountriesCost { get; }

            [Required]
            public int Version { get; }

            public Response(List<CountryShipping> shippingCountriesCost, int version)
            {
                ShippingCountriesCost = shippingCountriesCost;
                // Stored as given. A not-changed reply pairs it with a null ShippingCountriesCost
                // list.
                Version = version;
            }

        }
    }
}
