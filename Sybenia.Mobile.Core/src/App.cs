using Sybenia.Mobile.Core.Pages.Broadcast;
using X.Forms.Core;
using X.Forms.Core.Framework;
using Xamarin.Forms;

namespace Sybenia.Mobile.Core
{
    /// <summary>
    /// The Forms application. It loads the app's X.Forms configuration (app.xml): the lifecycle service that the
    /// platform's resume and sleep reach, and the link to the server, which connects at once; both are registered in
    /// FabIoC. MainPage is a plain NavigationPage, so links can push pages onto it; a broadcast page popped off it
    /// stops its stream and releases its native page.
    /// </summary>
    public class App : Application
    {
        private const string ConfigResource = "Sybenia.Mobile.Core.app.xml";

        /// <param name="isNative">What MainActivity passes (true); nothing in the commit tells what it switched.</param>
        public App(bool isNative)
        {
            Framework.LoadAssembly(typeof(App).Assembly.GetName().Name);
            var config = new Framework().Load(ConfigResource);

            FabIoC.RegisterSingleton(config.GetChild(typeof(XAppLifecycleService)), typeof(XAppLifecycleService));
            FabIoC.RegisterSingleton(config.GetChild(typeof(AppCommunicationService)), typeof(AppCommunicationService));

            var navigation = new NavigationPage();
            navigation.Popped += (sender, e) => (e.Page as BroadcastPage)?.OnPopped();
            MainPage = navigation;
            IsRunning = true;
        }

        /// <summary>
        /// True from the app's load (so links routed while its activity is created count) or resume until it sleeps.
        /// </summary>
        public static bool IsRunning { get; private set; }

        protected override void OnStart()
        {
            IsRunning = true;
        }

        protected override void OnResume()
        {
            IsRunning = true;
        }

        protected override void OnSleep()
        {
            IsRunning = false;
        }
    }
}
