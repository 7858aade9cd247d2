namespace X.Forms.Connection
{
	/// <summary>
	/// Sends only when connected and not yet authorized, for example for login calls.
	/// </summary>
	public class VerifyIfConnectedOnlyStrategy : IRequestVerifyStrategy
	{
		public VerifyResult Verify(bool isConnected, bool isAuthorized)
		{
			if (!isConnected || isAuthorized)
			{
				return VerifyResult.Reject;
			}

			return VerifyResult.Send;
		}
	}
}
