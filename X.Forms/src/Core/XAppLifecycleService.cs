using System;

namespace X.Forms.Core
{
	/// <summary>
	/// Passes the app's resume and sleep on to whoever listens (CommunicationService reconnects on
	/// resume); the platform calls FireAppResume and FireAppSleep.
	/// </summary>
	[Register("appLifecycle", RegisterPlatform.Generic)]
	public class XAppLifecycleService : Composite
	{
		public event EventHandler OnAppResume;

		public event EventHandler OnAppSleep;

		public void FireAppResume()
		{
			OnAppResume?.Invoke(this, EventArgs.Empty);
		}

		public void FireAppSleep()
		{
			OnAppSleep?.Invoke(this, EventArgs.Empty);
		}
	}
}
