namespace X.Forms.Core.Connection
{
	/// <summary>
	/// A handler that CommunicationHandler calls with the raw JSON of each message whose command is
	/// Cmd; ResponseParser&lt;T&gt; and ResponseParserAsync&lt;T&gt; are the parsing ones.
	/// </summary>
	public abstract class EventInfo
	{
		public string Cmd;
		public abstract void OnParse(string json);
	}
}
