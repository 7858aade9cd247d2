/*
 * An immutable pairing of an id with a count; both are required and set once.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload
{
    public class IdWithCount
    {
        [Required()]
        public int Id { get; }

        [Required()]
        public int Count { get; }

        public IdWithCount(int id, int count)
        {
            Id = id;
            Count = count;
        }
    }
}
