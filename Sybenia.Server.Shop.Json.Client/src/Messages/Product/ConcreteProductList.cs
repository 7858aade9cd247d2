/*
 * A request carrying concrete product ids, with a nested response that returns each result as a
 * pairing of a general product and a concrete product.
 */
using Sybenia.Server.Shop.Json.Client.Payload.Product;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.Product
{
    public sealed class ConcreteProductList
    {
        /// <summary>
        /// Required makes validation reject a missing id list, but an empty list still passes.
        /// </summary>
        [Required()]
        public List<int> ConcreteProductIds;

        public sealed class Response
        {
            public List<GeneralConcreteProduct> Products { get; }

            public Response(List<GeneralConcreteProduct> products)
            {
                Products = products;
            }
        }
    }
}
