/*
 * Composite registered as "connection"; GetUrl returns the Value of the XUrl child named by Host.
 */
using System;

namespace X.Forms.Core
{
	[Register("connection", RegisterPlatform.Generic)]
	public class XConnection : Composite
	{
		public string Host {
			get;
			set;
		}

		public string Type {
			get;
			set;
		}

		public string GetUrl()
		{
			var storage = this.GetChild<XUrl>(Host);

			return storage.Value;
		}
	}
}
