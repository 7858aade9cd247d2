/*
 * Holds only a reply type: a single required int ServerTime, exposed as a public settable field.
 */
using System.ComponentModel.DataAnnotations;

namespace Sybenia.Server.Shop.Json.Client.Messages.General
{
    public sealed class Time
    {
        public sealed class TimeResponse
        {
            [Required]
            public int ServerTime;
        }
    }
}
