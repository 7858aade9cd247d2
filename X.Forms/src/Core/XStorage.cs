/*
 * Declares a component with no members, marked with the storage registration attribute.
 */
using X.Forms;

namespace X.Forms.Core
{
	[Register("storage", RegisterPlatform.Generic)]
	public class XStorage : Composite
	{
		public XStorage()
		{
		}
	}
}
