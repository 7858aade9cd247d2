/*
 * Cold-starts the app with a broadcast link and checks the whole boot. The link reaches
 * MainActivity's intent, and the activity is the IActivityLifeCycle. Every registered service
 * resolves to its expected implementation. The app's NavigationPage is rendered as the activity's
 * content, the server link connects and answers pings, and X.Forms writes its start line to the
 * log in device storage. AppServices and Resolve drive the service check.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Views;
using Sybenia.Mobile;
using Sybenia.Mobile.Core;
using Sybenia.Mobile.Core.Navigation;
using Sybenia.Mobile.Core.Navigation.Animations;
using Sybenia.Mobile.Core.Services.Streaming.Red5;
using Sybenia.Mobile.Core.Services.Users;
using Sybenia.Mobile.Core.ServicesPlatform.AppsFlyerSdk;
using Sybenia.Mobile.Core.ServicesPlatform.AWS;
using Sybenia.Mobile.Core.ServicesPlatform.CameraPhoto;
using Sybenia.Mobile.Core.ServicesPlatform.DeviceInfo;
using Sybenia.Mobile.Core.ServicesPlatform.PushNotification;
using Sybenia.Mobile.Core.ServicesPlatform.TormeMexSdk;
using Sybenia.Mobile.Core.Xaml.Extensions;
using Sybenia.Mobile.Droid;
using Sybenia.Mobile.Droid.Renderers.Base.Views;
using Sybenia.Mobile.Droid.Renderers.Navigation;
using Sybenia.Mobile.Droid.Services.AppsFlyerSdk;
using Sybenia.Mobile.Droid.Services.AWS;
using Sybenia.Mobile.Droid.Services.CameraPhoto;
using Sybenia.Mobile.Droid.Services.DeviceInfo;
using Sybenia.Mobile.Droid.Services.FacebookSdk;
using Sybenia.Mobile.Droid.Services.Pushwoosh;
using Sybenia.Mobile.Droid.Services.Red5;
using Sybenia.Mobile.Droid.Services.TormeMexSdk;
using Sybenia.Tests.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Sybenia.Tests.Droid.Start
{
    [Collection("XForms")]
    public class StartTests : AppStartTest
    {
        /// <summary>
        /// Interface and the exact type it must resolve to; DeviceInfoService appears twice because
        /// it serves as both IDeviceInfoService and IKeyboardListener.
        /// </summary>
        static readonly (Type Service, Type Implementation)[] AppServices =
        {
            (typeof(ITormeMexSdkService), typeof(TormeMexSdkServiceVersion33)),
            (typeof(IFacebookLoginService), typeof(FacebookLoginService)),
            (typeof(IAppsFlyerSdkService), typeof(AppsFlyerSdkService)),
            (typeof(IDeviceInfoService), typeof(DeviceInfoService)),
            (typeof(IKeyboardListener), typeof(DeviceInfoService)),
            (typeof(IStorageService), typeof(StorageService)),
            (typeof(ICameraPhotoService), typeof(CameraPhotoService)),
            (typeof(IRed5Service), typeof(Red5Service)),
            (typeof(IAwsS3), typeof(AwsS3)),
            (typeof(IPushwooshSdkService), typeof(PushwooshSdkService)),
            (typeof(IPushData), typeof(PushDataManager)),
            (typeof(INavigationManager), typeof(NavigationManager)),
        };

        /// <summary>
        /// FabIoC.Service is generic, so it is closed over the runtime type by reflection and
        /// invoked as a static method with no arguments.
        /// </summary>
        static object Resolve(Type service) => typeof(FabIoC).GetMethod(nameof(FabIoC.Service)).MakeGenericMethod(service).Invoke(null, null);

        [Fact]
        public async Task SplashStartsTheAppWhichShowsItsPageAndKeepsItsLinkToTheServer()
        {
            const string link = "https://streamapp.example/broadcast/b1";
            var main = Start(link);
            // SplashActivity hands its launch intent's data on to MainActivity.
            Assert.Equal(link, main.Intent.DataString);

            // The activity itself is what FabIoC returns for IActivityLifeCycle.
            Assert.Same(main, FabIoC.Service<IActivityLifeCycle>());
            // Assert.IsType demands the exact implementation type; a subclass would fail.
            Assert.All(AppServices, s => Assert.IsType(s.Implementation, Resolve(s.Service)));

            // The app is loaded and running; its navigation page is the activity's content, laid out to the screen.
            var app = Assert.IsType<App>(Application.Current);
            Assert.True(App.IsRunning);
            // The app's main page is a NavigationPage, and its renderer is a PageRendererWrapper.
            var renderer = Assert.IsType<PageRendererWrapper>(Platform.GetRenderer(Assert.IsType<NavigationPage>(app.MainPage)));
            // That renderer is the first child of the window's decor view, that is, the activity's
            // content.
            Assert.Same(renderer, ((ViewGroup)main.Window.DecorView).GetChildAt(0));
            Assert.Same(renderer, FabIoC.Service<INavigationManager>().NativeRootPage);
            Assert.Equal((1080, 1920), (renderer.Width, renderer.Height));
            // After start the status bar height is 24, and AnimationConfig.Disabled holds 4
            // entries.
            Assert.Equal(24, MeasureUtil.StatusBarHeight);
            Assert.Equal(4, AnimationConfig.Disabled.Count);

            // Two or more pongs mean at least two of the link's pings were answered.
            Assert.True(await XFormsFixture.WaitUntil(() => Link.IsConnected && Server.Pongs >= 2), "connected, pings answered");
            Assert.Equal(Server.Url, Link.Url);

            // X.Forms was booted on the activity: its log goes to the device's storage.
            Assert.True(await XFormsFixture.WaitUntil(() => File.Exists(LogFile) && File.ReadLines(LogFile).Any(l => l.Contains("=====APPLICATION STARTED=====")), 2), "start logged");
        }
    }
}
