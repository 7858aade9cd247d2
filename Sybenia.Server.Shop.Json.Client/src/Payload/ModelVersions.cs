/*
 * Current version numbers for the category and brand models; unlike most payloads here, its
 * properties have public setters.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload
{
    public sealed class ModelVersions
    {
        [Required()]
        public int Category { get; set; }

        [Required()]
        public int Brand { get; set; }

        public ModelVersions(
            int category,
            int brand
        ) {
            Category = category;
            Brand = brand;
        }
    }
}
