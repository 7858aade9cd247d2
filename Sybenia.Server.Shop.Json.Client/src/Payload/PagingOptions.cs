/*
 * Limit and skip values for paging; each Range rejects negative numbers and accepts zero up to
 * int.MaxValue.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload
{
    public class PagingOptions
    {
        [Required()]
        [Range(0, int.MaxValue)]
        public int Limit { get; set; }

        [Required()]
        [Range(0, int.MaxValue)]
        public int Skip { get; set; }
    }
}
