/*
 * A size choice with a required id, name and position, each settable after construction.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload.Product
{
    public sealed class SizeOption
    {
        [Required()]
        public int Id { get; set; }

        [Required()]
        public string Name { get; set; }

        [Required()]
        public int Position { get; set; }

        public SizeOption(
            int id,
            string name,
            int position
        ) {
            Id = id;
            Name = name;
            Position = position;
        }
    }
}
