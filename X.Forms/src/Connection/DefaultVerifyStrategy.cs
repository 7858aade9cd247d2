namespace X.Forms.Connection
{
	/// <summary>
	/// Always sends, regardless of connection or login state.
	/// </summary>
	public class DefaultVerifyStrategy : IRequestVerifyStrategy
	{
		public VerifyResult Verify(bool isConnected, bool isAuthorized)
		{
			return VerifyResult.Send;
		}
	}
}
