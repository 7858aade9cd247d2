namespace X.Forms.Connection
{
	/// <summary>
	/// Rejects unless both connected and authorized.
	/// </summary>
	public class VerifyIfAuthorizedStrategy : IRequestVerifyStrategy
	{
		public VerifyResult Verify(bool isConnected, bool isAuthorized)
		{
			if (!(isConnected && isAuthorized))
			{
				return VerifyResult.Reject;
			}

			return VerifyResult.Send;
		}
	}
}
