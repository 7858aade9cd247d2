namespace X.Forms.Connection
{
	/// <summary>
	/// Rejects while disconnected and ignores login state.
	/// </summary>
	public class VerifyIfConnectedStrategy : IRequestVerifyStrategy
	{
		public VerifyResult Verify(bool isConnected, bool isAuthorized)
		{
			if(!isConnected)
			{
				return VerifyResult.Reject;
			}

			return VerifyResult.Send;
		}
	}
}
