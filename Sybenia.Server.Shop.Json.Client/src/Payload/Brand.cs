/*
 * A read-only brand record: the constructor sets every value once, and each is exposed through a
 * get-only property.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload
{
    public sealed class Brand
    {
        [Required()]
        public int Id { get; }

        [Required()]
        public string Name { get; }

        [Required()]
        public string Alias { get; }

        [Required()]
        public string Description { get; }

        /// <summary>
        /// Image is the only property not marked Required, so validation allows a brand without
        /// one.
        /// </summary>
        public string Image { get; }

        [Required()]
        public bool Featured { get; }

        public Brand(int id, string name, string alias, string description, string image, bool featured)
        {
            Id = id;
            Name = name;
            Alias = alias;
            Description = description;
            Image = image;
            Featured = featured;
        }
    }
}
