/*
 * A country entry with a name, a two-letter code and its list of states, built once through the
 * constructor.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload
{
    public class CountryInfo
    {
        [Required()]
        public string Name { get; }

        [Required()]
        public string Alpha2Code { get; }

        /// <summary>
        /// The property cannot be reassigned, but the list it refers to can still be modified.
        /// </summary>
        [Required()]
        public List<CountryState> States { get; }

        public CountryInfo(
            string name,
            string alpha2Code,
            List<CountryState> states
        )
        {
            Name = name;
            Alpha2Code = alpha2Code;
            States = states;
        }
    }
}
