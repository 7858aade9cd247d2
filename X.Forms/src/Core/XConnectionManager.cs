/*
 * Composite registered as "connection.manager", pairing a storage with a connection.
 */
namespace X.Forms.Core
{
	[Register("connection.manager", RegisterPlatform.Generic)]
	public class XConnectionManager : Composite
	{
		public XStorage Storage { get; set; }
		public XConnection Connection { get; set; }
	}
}
