/*
 * A conditional fetch of one general product: the client sends an Id and the Version it holds, and
 * the server builds the reply with one of three factory methods.
 */
using Sybenia.Server.Shop.Json.Client.Payload;
using Sybenia.Server.Shop.Json.Client.Payload.Product;
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.Product
{
    public sealed class GetGeneralProductIfUpdated : ClientRequest
    {
        [Required()]
        public int Id { get; set; }

        [Required()]
        public int Version { get; set; }

        public Response GetResponse(GeneralProduct generalProduct)
        {
            return new Response(false, generalProduct);
        }

        /// <summary>
        /// The not-changed and updated replies both carry IsDeleted false, so only a null
        /// GeneralProduct tells not-changed apart from updated.
        /// </summary>
        public Response GetNotChangedResponse()
        {
            return new Response(false, null);
        }

        /// <summary>
        /// Deleted is the only reply with IsDeleted true, and it carries no product.
        /// </summary>
        public Response GetDeletedResponse()
        {
            return new Response(true, null);
        }

        public sealed class Response: IClientResponse
        {
            public readonly bool IsDeleted;
            public readonly GeneralProduct GeneralProduct;

            public Response(bool isDeleted, GeneralProduct generalProduct)
            {
                GeneralProduct = generalProduct;
                IsDeleted = isDeleted;
            }
        }
    }
}
