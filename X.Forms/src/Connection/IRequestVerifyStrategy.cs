/*
 * Decides from connection and authorization state whether a request is sent, rejected or held.
 */
namespace X.Forms.Connection
{
	public enum VerifyResult
	{
		Send = 0,

		Reject = 1,

		Hold = 2
	}

	public interface IRequestVerifyStrategy
	{
		VerifyResult Verify(bool isConnected, bool isAuthorized);
	}
}
