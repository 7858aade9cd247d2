/*
 * Validates AddProductToCart events through their DataAnnotations. Failed runs the validator over
 * every property and returns the names of the failing members, so each test compares the exact set
 * of members that broke a rule.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Sybenia.Server.Bi.Message.Client.Messages.EventClient.Shop;
using Sybenia.Server.Bi.Message.Client.Payload;
using Xunit;

namespace Sybenia.Tests.Messages
{
    /// <summary>Sybenia.Server.Bi.Message.Client: a BI event is valid or not by its DataAnnotations.</summary>
    public class BiEventValidationTests
    {
        static string[] Failed(object o)
        {
            var results = new List<ValidationResult>();
            // The last argument true checks all attributes, not only Required; the bool result is
            // unused because the list tells which members failed.
            Validator.TryValidateObject(o, new ValidationContext(o), results, true);
            return results.SelectMany(r => r.MemberNames).ToArray();
        }

        static AddProductToCart NewEvent(string eventId = "e1", int price = 10, string deviceId = "dev")
        {
            // Defaults give a valid event; each test changes one argument at a time.
            return new AddProductToCart(eventId, 1700000000, 7, price, Platform.Android, "1.2", deviceId, "u1", null, null, null, null, null, null);
        }

        [Fact]
        public void GoodEventIsValid()
        {
            Assert.Empty(Failed(NewEvent()));
        }

        [Fact]
        public void EventBreakingItsRulesFails()
        {
            Assert.Equal(new[] { "EventId" }, Failed(NewEvent(eventId: "")));
            Assert.Equal(new[] { "Price" }, Failed(NewEvent(price: 0)));
            // A 51-character device id fails on DeviceId alone.
            Assert.Equal(new[] { "DeviceId" }, Failed(NewEvent(deviceId: new string('d', 51))));
        }
    }
}
