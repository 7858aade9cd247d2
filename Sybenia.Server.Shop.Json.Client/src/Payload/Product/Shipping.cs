/*
 * A shipping option with an id, tax, version and a list of country strings.
 */
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload.Product
{
    public sealed class Shipping
    {
        [Required()]
        public int Id { get; }

        [Required()]
        public int Tax { get; }

        [Required()]
        public List<string> Countries { get; }

        [Required()]
        public int Version { get; }

        public Shipping(
            int id,
            int tax,
            List<string> countries,
            int version
        ) {
            Id = id;
            Tax = tax;
            // The constructor stores a new lower-cased copy of the list, so "DE" becomes "de";
            // ToLower follows the current culture, and a null list or null entry throws.
            Countries = countries.Select(x => x.ToLower()).ToList();
            Version = version;
        }
    }
}
