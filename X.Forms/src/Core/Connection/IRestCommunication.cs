/*
 * Exposes a base endpoint and a general request timeout for REST calls.
 */
using System.Net.Http;

namespace X.Forms.Core.Connection
{
	public interface IRestCommunication
	{
		string BaseEndpoint { get; }

		double GeneralRequestTimeout { get; }
	}
}
