/*
 * Describes a conditional fetch of every category. The client sends its Version, and the handler
 * replies with ModelVersions and either the full category list or, from GetNotChangedResponse, a
 * null list.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Sybenia.Server.Shop.Json.Client.Payload;

namespace Sybenia.Server.Shop.Json.Client.Messages.Category
{
    public sealed class ListAllIfUpdated : ClientRequest
    {
        public int Version { get; set; }

        public Response GetResponse(ModelVersions modelVersions, List<Payload.Category> categories)
        {
            return new Response(modelVersions, categories);
        }

        /// <summary>
        /// Takes ModelVersions from the handler rather than from the request, because the request
        /// holds only a single int Version.
        /// </summary>
        public Response GetNotChangedResponse(ModelVersions modelVersions)
        {
            return new Response(modelVersions, null);
        }

        public sealed class Response : IClientResponse
        {
            [Required]
            public readonly ModelVersions ModelVersions;
            public readonly List<Payload.Category> Categories;
            
            public Response(ModelVersions modelVersions, List<Payload.Category> categories)
            {
                ModelVersions = modelVersions;
                Categories = categories;
            }
        }
    }
}
