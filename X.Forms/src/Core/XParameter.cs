namespace X.Forms.Core
{
	/// <summary>
	/// Composite that holds a single value. Set from XML, the value stays a string.
	/// </summary>
	[Register("parameter", RegisterPlatform.Generic)]
	public class XParameter : Composite
	{
		public object Value { get; set; }
	}
}
