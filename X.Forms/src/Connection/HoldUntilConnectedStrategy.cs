namespace X.Forms.Connection
{
    /// <summary>
    /// Waits instead of rejecting while disconnected; login state does not matter.
    /// </summary>
    public class HoldUntilConnectedStrategy : IRequestVerifyStrategy
    {
        public VerifyResult Verify(bool isConnected, bool isAuthorized)
        {
            if (!isConnected)
            {
                return VerifyResult.Hold;
            }

            return VerifyResult.Send;
        }
    }
}
