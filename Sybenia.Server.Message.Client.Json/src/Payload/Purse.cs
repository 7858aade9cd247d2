/*
 * Pairs a Coins balance, paid and unpaid, with an integer version.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload
{
	public class Purse
	{
		public int version;
		public Coins coins;
	}
}
