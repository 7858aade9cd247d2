/*
 * Lists of id and count pairs for categories and brands; with no initializer, each stays null
 * until assigned.
 */
using System.Collections.Generic;

namespace Sybenia.Server.Shop.Json.Client.Payload.Product
{
    public sealed class FilterStats
    {
        public List<IdWithCount> Category { get; set; }

        public List<IdWithCount> Brand { get; set; }
    }
}
