/*
 * Optional contact details. EmailAddress checks the format only when a value is present, and a
 * given FullName must be 2 to 50 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.Order
{
    public class ContactInfo
    {
        [EmailAddress]
        public string Email { get; set; }

        [StringLength(50)]
        [MinLength(2)]
        public string FullName { get; set; }
    }
}
