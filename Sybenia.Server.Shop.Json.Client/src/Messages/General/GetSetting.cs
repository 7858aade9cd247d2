/*
 * Settings reply holding a free-shipping minimum price, a maintenance flag and a list of Shipping
 * entries. All three are set once in the Responce constructor.
 */
using Sybenia.Server.Shop.Json.Client.Payload.Product;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Sybenia.Server.Shop.Json.Client.Payload;

namespace Sybenia.Server.Shop.Json.Client.Messages.General
{   
    /// <summary>
    /// Obsolete with no message and no error flag, so each reference to GetSetting or its nested
    /// Responce produces a compiler warning rather than an error.
    /// </summary>
    [Obsolete]
    public sealed class GetSetting
    {
        public sealed class Responce
        {
            [Required]
            public int FreeShippingMinPrice { get; }

            [Required]
            public bool IsMaintenanceOn { get; }

            [Required]
            public List<Shipping> Shippings { get; }

            /// <summary>
            /// The properties are get-only, so these three values can't change after construction.
            /// </summary>
            public Responce(int freeShippingMinPrice,
                       bool isMaintenanceOn,
                       List<Shipping> shippings)
            {
                FreeShippingMinPrice = freeShippingMinPrice;
                IsMaintenanceOn = isMaintenanceOn;
                Shippings = shippings;
            }
        }
    }
}
