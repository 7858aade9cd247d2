/*
 * Pairs an integer second value with an integer count, both public fields.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Payload
{
	public sealed class CountInSecond
	{
		public int second;
		public int count;
	}
}
