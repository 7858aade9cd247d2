/*
 * A color choice with a required id, name and position, and an optional color code and image URL;
 * the constructor sets all five, and each stays settable afterwards.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload.Product
{
    public sealed class ColorOption
    {
        [Required()]
        public int Id { get; set; }

        [Required()]
        public string Name { get; set; }

        public string ColorCode { get; set; }

        public string ImageUrl { get; set; }

        /// <summary>
        /// Position is required, but nothing in this class orders options by it.
        /// </summary>
        [Required()]
        public int Position { get; set; }

        public ColorOption(int id, string name, string colorCode, string imageUrl, int position)
        {
            Id = id;
            Name = name;
            ColorCode = colorCode;
            ImageUrl = imageUrl;
            Position = position;
        }
    }
}
