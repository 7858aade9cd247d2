/*
 * Pairs a general product with a concrete product so a response can return both together; both are
 * required and set once.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Payload.Product
{
    public class GeneralConcreteProduct
    {
        [Required()]
        public GeneralProduct GeneralProduct { get; }

        [Required()]
        public ConcreteProduct ConcreteProduct { get; }

        public GeneralConcreteProduct(
            GeneralProduct generalProduct,
            ConcreteProduct concreteProduct
        )
        {
            GeneralProduct = generalProduct;
            ConcreteProduct = concreteProduct;
        }
    }
}
