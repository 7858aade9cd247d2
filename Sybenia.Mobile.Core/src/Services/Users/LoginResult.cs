namespace Sybenia.Mobile.Core.Services.Users
{
    /// <summary>
    /// How a login ended, or Pending while it runs. No value is 0: a service that never logged in holds 0, which must
    /// not read as Pending.
    /// </summary>
    public enum LoginResult
    {
        Success = 1,
        Cancel = 2,
        Error = 3,
        Pending = 4,
    }
}
