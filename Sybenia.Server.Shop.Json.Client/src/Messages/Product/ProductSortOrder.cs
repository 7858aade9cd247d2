/*
 * Pairs a ProductSortOrderBy with a SortOrder. ListFiltered and ListFilteredVersionOnly take it as
 * their OrderBy.
 */
using System.ComponentModel.DataAnnotations;
using Sybenia.Server.Shop.Json.Client.Payload;

namespace Sybenia.Server.Shop.Json.Client.Messages.Product
{
    public class ProductSortOrder
    {
        [Required]
        public ProductSortOrderBy SortOrderBy { get; set; }

        [Required]
        public SortOrder SortOrder { get; set; }
    }
}
