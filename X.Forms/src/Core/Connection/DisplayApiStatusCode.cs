/*
 * Status codes for an unset value, success, error responses and server errors.
 */
namespace X.Forms.Core.Connection
{
	public enum DisplayApiStatusCode
	{
		Unknown = 0,

		Ok,

		ErrorResponce,

		ServerError
	}
}
