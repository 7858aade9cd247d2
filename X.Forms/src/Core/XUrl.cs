/*
 * Holds a URL string and a tag, marked with the url registration attribute.
 */
using X.Forms;

namespace X.Forms.Core
{
	[Register("url", RegisterPlatform.Generic)]
	public class XUrl : Composite
	{
		public string Value { get; set; }

		public string Tag { get; set; }
	}
}
