/*
 * Requests one general product by Id; the nested response wraps that product in a readonly field
 * set once by its constructor.
 */
using Sybenia.Server.Shop.Json.Client.Payload.Product;

namespace Sybenia.Server.Shop.Json.Client.Messages.Product
{
    public sealed class GetGeneralProduct : ClientRequest
    {
        public int Id { get; set; }

        public sealed class Response
        {
            public readonly GeneralProduct GeneralProduct;

            public Response(GeneralProduct generalProduct)
            {
                GeneralProduct = generalProduct;
            }
        }
    }
}
