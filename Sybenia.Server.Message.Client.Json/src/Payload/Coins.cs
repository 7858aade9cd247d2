/*
 * Splits a coin balance into separate paid and unpaid integer counts.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload
{
	public class Coins
	{
		public int paid;
		public int unpaid;
	}
}
