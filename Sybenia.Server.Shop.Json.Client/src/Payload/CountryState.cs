/*
 * A state within a country, identified by a name and a two-letter code; both are required and set
 * once.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload
{
    public class CountryState
    {
        [Required()]
        public string Name { get; }

        [Required()]
        public string Alpha2Code { get; }

        public CountryState(string name, string alpha2Code)
        {
            Name = name;
            Alpha2Code = alpha2Code;
        }
    }
}
