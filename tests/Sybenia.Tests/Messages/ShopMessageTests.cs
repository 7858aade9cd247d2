/*
 * Validates shop order requests by their DataAnnotations and checks that an order survives a JSON
 * round trip through Newtonsoft. Failed returns the failing member names, and NewOrder gives a
 * valid order that tests change one field at a time.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Newtonsoft.Json;
using Sybenia.Server.Shop.Json.Client.Messages.Order;
using Sybenia.Server.Shop.Json.Client.Payload.Order;
using Xunit;

namespace Sybenia.Tests.Messages
{
    /// <summary>Sybenia.Server.Shop.Json.Client: a shop request is valid or not by its DataAnnotations and travels as JSON.</summary>
    public class ShopMessageTests
    {
        static string[] Failed(object o)
        {
            var results = new List<ValidationResult>();
            // The last argument true checks every attribute, not only Required.
            Validator.TryValidateObject(o, new ValidationContext(o), results, true);
            return results.SelectMany(r => r.MemberNames).ToArray();
        }

        static NewOrderRequest NewOrder()
        {
            return new NewOrderRequest
            {
                PaymentToken = "tok",
                Products = new List<OrderItem> { new OrderItem { Id = 3, Price = 500, Count = 2 } },
                ShipProfile = new ShipProfile { FullName = "Ann Lee", Address = "1 Main St", City = "Springfield", CountryCode = "US", Zip = "12345" },
                Last4OfCard = "4242",
                Price = 1000,
                IsRegister = true,
                ContactInfo = new ContactInfo { Email = "ann@example.com", FullName = "Ann Lee" },
            };
        }

        [Fact]
        public void OrderRequestIsValidAndRoundTrips()
        {
            var order = NewOrder();
            // TryValidateObject checks only the order's own properties, not inside nested objects,
            // which is why ShipProfile and ContactInfo are validated on their own below.
            Assert.Empty(Failed(order));

            // Serialized and read back; the copy is still valid and keeps nested and list values.
            var back = JsonConvert.DeserializeObject<NewOrderRequest>(JsonConvert.SerializeObject(order));
            Assert.Empty(Failed(back));
            Assert.Equal("ann@example.com", back.ContactInfo.Email);
            Assert.Equal("US", back.ShipProfile.CountryCode);
            Assert.Equal(2, back.Products.Single().Count);
            Assert.Equal("4242", back.Last4OfCard);
        }

        [Fact]
        public void OrderBreakingItsRulesFails()
        {
            var order = NewOrder();
            // Three digits break the rule for Last4OfCard.
            order.Last4OfCard = "424";
            order.PaymentToken = null;
            // Both broken fields are reported, and nothing else.
            Assert.Equal(new[] { "PaymentToken", "Last4OfCard" }, Failed(order));

            // A three-letter country code fails; the other fields pass with one character each.
            Assert.Equal(new[] { "CountryCode" }, Failed(new ShipProfile { FullName = "A", Address = "B", City = "C", CountryCode = "USA", Zip = "1" }));
            Assert.Equal(new[] { "Email" }, Failed(new ContactInfo { Email = "not-an-email", FullName = "Ann" }));
        }
    }
}
