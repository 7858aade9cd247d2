namespace X.Forms.Connection
{
    /// <summary>
    /// Waits until both connected and authorized; otherwise the request stays held.
    /// </summary>
    public class HoldUntilAuthorizedStrategy : IRequestVerifyStrategy
    {
        public VerifyResult Verify(bool isConnected, bool isAuthorized)
        {
            if (!(isConnected && isAuthorized))
            {
                return VerifyResult.Hold;
            }

            return VerifyResult.Send;
        }
    }
}
