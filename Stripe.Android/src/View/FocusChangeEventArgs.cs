using System;

namespace Stripe.Android.View
{
	/// <summary>
	/// What CardInputWidget.FocusChange carries: the field that has the focus now (FOCUS_CVC,
	/// FOCUS_EXPIRY, FOCUS_NONE or FOCUS_NUMBER).
	/// </summary>
	public partial class FocusChangeEventArgs : global::System.EventArgs {

		public FocusChangeEventArgs (string focusField)
		{
			this.focusField = focusField;
		}

		string focusField;
		public string FocusField {
			get { return focusField; }
		}
	}
}
