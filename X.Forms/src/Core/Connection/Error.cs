/*
 * Carries an error message, empty rather than null by default.
 */
namespace X.Forms.Core.Connection
{
	public class Error
	{
		public string text = string.Empty;
	}
}
