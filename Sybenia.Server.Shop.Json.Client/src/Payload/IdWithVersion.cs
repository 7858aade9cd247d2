/*
 * An immutable pair of an id and its version number V, used as the entries of the batch
 * conditional product fetch.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload
{
    public sealed class IdWithVersion
    {
        [Required()]
        public int Id { get; }

        [Required()]
        public int V { get; }

        public IdWithVersion(int id, int v)
        {
            Id = id;
            V = v;
        }
    }
}
