/*
 * Composite registered as "crashAndAnalytics" that starts AppCenter with Analytics and Crashes
 * when OnStart runs. Host selects the key pair: "prd", the default, takes the first pair, and any
 * other value takes the second pair.
 */
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace X.Forms.Core
{
	[Register("crashAndAnalytics", RegisterPlatform.Generic)]
	public class XCrashAndAnalytics : Composite
	{
		string appKeyiOS;
		string addKeyAndroid;
		
		public string Host { get; set; } = "prd";

		public override void OnStart()
		{
			base.OnStart();
			
			if (Host == "prd")
			{
				appKeyiOS = "<ios-app-secret-prd>";
				addKeyAndroid = "<android-app-secret-prd>";
			}
			else
			{
				appKeyiOS = "<ios-app-secret-dev>";
				addKeyAndroid = "<android-app-secret-dev>";
			}

			AppCenter.Start($"ios={appKeyiOS};android={addKeyAndroid}", typeof(Analytics), typeof(Crashes));
		}
	}
}
