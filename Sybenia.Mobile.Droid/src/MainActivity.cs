/*
 * Runs the shared app inside one Android activity. OnCreate starts the UI frameworks and registers
 * platform services through AppServices. It then sets up a full-screen window, loads the shared
 * App and passes the launch intent to OnNewIntent. OnNewIntent sends intents either as deep links
 * to the purchase, shop and navigation handlers or as push payloads to navigation. Lifecycle
 * callbacks are republished as ActivityStateChanged events, and activity results go to the
 * payment, infrastructure and subscriber handlers. During touch dispatch the focused view is
 * hidden from the base class for some entry renderers, and the navigation bar is hidden again a
 * few seconds after the system shows it.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Sybenia.Mobile.Core;
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Core.Models.Base;
using Sybenia.Mobile.Core.Models.Navigation;
using Sybenia.Mobile.Core.Navigation;
using Sybenia.Mobile.Core.Navigation.Animations;
using Sybenia.Mobile.Core.ServicesPlatform.AppsFlyerSdk;
using Sybenia.Mobile.Core.ServicesPlatform.AWS;
using Sybenia.Mobile.Core.ServicesPlatform.CameraPhoto;
using Sybenia.Mobile.Core.ServicesPlatform.TormeMexSdk;
using Sybenia.Mobile.Core.ServicesPlatform.DeviceInfo;
using Sybenia.Mobile.Core.ServicesPlatform.PushNotification;
using Sybenia.Mobile.Core.Services.Navigation.External;
using Sybenia.Mobile.Core.Services.Shop;
using Sybenia.Mobile.Core.Services.Streaming.Red5;
using Sybenia.Mobile.Core.Services.Users;
using Sybenia.Mobile.Core.Services.Videos;
using Sybenia.Mobile.Core.Xaml.Extensions;
using Sybenia.Mobile.Droid.Native.Helpers;
using Sybenia.Mobile.Droid.Renderers.Controls;
using Sybenia.Mobile.Droid.Renderers.Controls.XControls;
using Sybenia.Mobile.Droid.Renderers.Navigation;
using Sybenia.Mobile.Droid.Services.AppsFlyerSdk;
using Sybenia.Mobile.Droid.Services.AWS;
using Sybenia.Mobile.Droid.Services.CameraPhoto;
using Sybenia.Mobile.Droid.Services.TormeMexSdk;
using Sybenia.Mobile.Droid.Services.DeviceInfo;
using Sybenia.Mobile.Droid.Services.FacebookSdk;
using Sybenia.Mobile.Droid.Services.Pushwoosh;
using Sybenia.Mobile.Droid.Services.Red5;
using FFImageLoading.Forms.Platform;
using Rg.Plugins.Popup;
using Stripe.Android.Controller;
using System;
using System.Threading.Tasks;
using Websockets.Droid;
using X.Forms.Core;
using X.Forms.Core.Framework;
using X.Forms.Droid;
using Xamarin.Forms.Platform.Android;
using Exception = System.Exception;
using Uri = Android.Net.Uri;
using Forms = Xamarin.Forms.Forms;
using Device = Xamarin.Forms.Device;

namespace Sybenia.Mobile.Droid
{
    /// <summary>
    /// Implements IActivityLifeCycle because AppServices registers this instance under that
    /// interface for shared code to observe, and listens to visibility changes of its own decor
    /// view.
    /// </summary>
    public class MainActivity : FormsAppCompatActivity, IActivityLifeCycle, View.IOnSystemUiVisibilityChangeListener
    {
        /// <summary>
        /// Raised after the base callback in each overridden lifecycle method, except
        /// OnBackPressed, where it follows MoveTaskToBack instead.
        /// </summary>
        public event EventHandler<ActivityState> ActivityStateChanged;
        /// <summary>
        /// Raised last in OnActivityResult, after the payment and infrastructure handlers have seen
        /// the same result.
        /// </summary>
        public event Action<int, Result, Intent> ActivityForResultReceived;
        public event Action<Task> GmcComplited;

        /// <summary>
        /// Milliseconds to wait after the system bars become visible before the navigation bar is
        /// hidden again.
        /// </summary>
        private const int DELAY_TO_HIDE_NAVIGATION_BAR = 3000;

        /// <summary>
        /// Both fields are resolved near the end of OnCreate, before OnCreate calls OnNewIntent,
        /// which needs them.
        /// </summary>
        private ExternalNavigationService externalNavigationService;
        private IPushData pushData;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Flags have to be set before Forms.Init runs further down.
            Forms.SetFlags("FastRenderers_Experimental");

            XHelpers.ShowProcessOperationTime(() =>
            {
                X.Forms.Droid.Infrastructure.Initialize(this);
            }, "[MainActivity] Infrastructure.Initialize", showMilliseconds: false);

            Logger.LogAsync("=========================================APPLICATION STARTED===============================================");

            Popup.Init(this, savedInstanceState);
            FastImageRenderer.Init(this);

            XHelpers.ShowProcessOperationTime(() =>
            {
                Forms.Init(this, savedInstanceState);
            }, "[MainActivity] Forms.Init", showMilliseconds: false);

            XHelpers.ShowProcessOperationTime(() =>
            {
                WebsocketConnection.Link();
            }, "[MainActivity] Websockets.Ios.WebsocketConnection.Link", showMilliseconds: false);

            XHelpers.ShowProcessOperationTime(() =>
            {
                // Has to run before LoadApplication builds App and before IPushData is resolved at
                // the end of OnCreate, because that registration happens here.
                AppServices.Register(this);
            }, "[MainActivity] AppServices.Register", showMilliseconds: false);

            //- https://developer.android.com/guide/topics/display-cutout#default
            try
            {
                // Lets content draw into the display cutout on short edges; where the platform
                // lacks this attribute, NoSuchFieldError is swallowed so startup continues.
                Window.Attributes.LayoutInDisplayCutoutMode = LayoutInDisplayCutoutMode.ShortEdges;
            }
            catch (Java.Lang.NoSuchFieldError) { }

            // Hides the navigation bar in immersive mode; the translucent flag then makes the bar
            // overlay content when a swipe brings it back.
            HideSystemBottomNavigationBar();
            Window.AddFlags(WindowManagerFlags.TranslucentNavigation);

            // Any change in system bar visibility now calls OnSystemUiVisibilityChange, which
            // hides the bar again after a delay.
            Window.DecorView.SetOnSystemUiVisibilityChangeListener(this);

            CachedImageRenderer.Init(true);

            // Its result hook is called from OnActivityResult, so payment screens started later
            // report back through this activity.
            CrossPayment.Droid.CPPaymentSystem.Init<MainActivity>(this, AppConfiguration.MerchantId, AppConfiguration.StripePK);

            AnimationConfig.DisableAnimation(
                typeof(LeftToRightAnimation),
                typeof(RightToLeftAnimation),
                typeof(ScaleAndLeftToRightAnimation),
                typeof(ScaleAndRightToLeftAnimation));

            XHelpers.ShowProcessOperationTime(() =>
            {
                LoadApplication(new App(true));
            }, "[AppDelegate] LoadApplication", showMilliseconds: false);

            KeyboardHelper.AssistActivity(this);

            // Runs after Forms.Init, so Device.Info already holds the scaling factor and screen
            // size.
            InitMeasure();

            externalNavigationService = FabIoC.Service<ExternalNavigationService>();
            pushData = FabIoC.Service<IPushData>();

            // Sends the launching intent, for example one forwarded by SplashActivity with a
            // deep-link URI, down the same path as intents that arrive later.
            OnNewIntent(Intent);
        }

        private void InitMeasure()
        {
            var statusBarHeight = 0d;
            // A non-positive id means the platform dimension was not found, and the status bar
            // height stays 0.
            var resourceId = Android.App.Application.Context.Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                // Converts pixels to scaled units; for example, 72 px at a scaling factor of 3
                // gives 24.
                statusBarHeight = Android.App.Application.Context.Resources.GetDimensionPixelSize(resourceId) / Device.Info.ScalingFactor;
            }
            var navigationBarHeight = 0d;

            MeasureUtil.Init(statusBarHeight, navigationBarHeight, Device.Info.ScalingFactor, Device.Info.ScaledScreenSize);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            // Replaces the stored Intent so later reads see this intent instead of the launch
            // intent.
            Intent = intent;

            var intentPath = intent?.DataString;

            // Starts from the payload held by the push data store; a PUSH_RECEIVE_EVENT extra on
            // the intent takes its place.
            var pushData = this.pushData.PeekPushData()?.CustomData;
            if (intent.HasExtra("PUSH_RECEIVE_EVENT"))
            {
                pushData = intent.GetStringExtra("PUSH_RECEIVE_EVENT");
            }

            // A data URI wins: when one is present, any push payload is ignored. The purchase and
            // shop handlers see the URI first, and only the navigation call is wrapped, so its
            // failure is logged instead of crashing the activity.
            if (!string.IsNullOrWhiteSpace(intentPath))
            {
                FabIoC.Service<VideoPurchaseService>().ProcessCustomScheme(intentPath);
                FabIoC.Service<ShopService>().ProcessCustomScheme(intentPath);
                try
                {
                    externalNavigationService.ProcessDeepLinkData(intentPath);
                }
                catch (Exception ex)
                {
                    PrintConsoleHelper.PrintConsole($"ExternalNavigationService: Can't proccess data: {intentPath}", ex.ToString());
                }
            }
            else if (!string.IsNullOrEmpty(pushData))
            {
                // Reached only when there is no data URI; an empty or null payload is skipped.
                externalNavigationService.ProcessPushNotificationData(pushData);
            }
        }

        protected override void OnStart()
        {
            base.OnStart();

            ActivityStateChanged?.Invoke(this, ActivityState.Started);
        }

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
            ActivityStateChanged?.Invoke(this, ActivityState.Created);
        }

        protected override void OnResume()
        {
            base.OnResume();
            ActivityStateChanged?.Invoke(this, ActivityState.Resuming);
            // The shared-code resume notice follows the Resuming event; OnStop sends the matching
            // sleep notice.
            FabIoC.Service<XAppLifecycleService>().FireAppResume();
        }

        protected override void OnPostResume()
        {
            base.OnPostResume();

            ActivityStateChanged?.Invoke(this, ActivityState.Resumed);
        }

        protected override void OnPause()
        {
            base.OnPause();

            ActivityStateChanged?.Invoke(this, ActivityState.Paused);
        }

        protected override void OnStop()
        {
            base.OnStop();

            ActivityStateChanged?.Invoke(this, ActivityState.Stoped);
            FabIoC.Service<XAppLifecycleService>().FireAppSleep();
        }

        protected override void OnRestart()
        {
            base.OnRestart();

            ActivityStateChanged?.Invoke(this, ActivityState.Restarted);
        }

        public override void OnBackPressed()
        {
            // Back never finishes the activity; base.OnBackPressed is not called and the task
            // moves to the background with its state kept.
            MoveTaskToBack(true);
            ActivityStateChanged?.Invoke(this, ActivityState.BackPressed);
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();

            ActivityStateChanged?.Invoke(this, ActivityState.LowMemoryWarning);
        }

        /// <summary>
        /// True only while base.DispatchTouchEvent runs, and during that time CurrentFocus returns
        /// null.
        /// </summary>
        private bool lieAboutCurrentFocus = false;

        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            FabIoC.Service<IDeviceInfoService>().RunNativeAction(NativeAction.ActivityDispatchTouchEvent);
            // Decided anew for each touch, then copied to the field; the field is reset to false
            // after dispatch, so CurrentFocus works normally at all other times.
            bool lieAboutCurrentFocus = false;

            View currentFocusView = CurrentFocus;
            if (currentFocusView != null)
            {
                XEntryRenderer xEntryRenderer = currentFocusView.Parent as XEntryRenderer;
                // Because && binds tighter than ||, focus is hidden if the parent is an entry
                // renderer with ManageFocus set, or if it is any editor renderer.
                lieAboutCurrentFocus = xEntryRenderer != null && xEntryRenderer.ManageFocus ||
                                       currentFocusView.Parent is XEditorRenderer;
            }

            this.lieAboutCurrentFocus = lieAboutCurrentFocus;
            bool dispatchResult = base.DispatchTouchEvent(ev);
            this.lieAboutCurrentFocus = false;

            return dispatchResult;
        }

        public override View CurrentFocus
        {
            get
            {
                if (lieAboutCurrentFocus)
                {
                    return null;
                }

                return base.CurrentFocus;
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Every handler gets every result whatever the request code, in this order: payment,
            // then infrastructure, then subscribers.
            CrossPayment.Droid.CPPaymentSystem.OnActivityResult(requestCode, resultCode, data);

            X.Forms.Droid.Infrastructure.OnActivityResult(requestCode, resultCode, data);

            ActivityForResultReceived?.Invoke(requestCode, resultCode, data);
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            ActivityStateChanged?.Invoke(this, ActivityState.Destroyed);
        }

        public async void OnSystemUiVisibilityChange([GeneratedEnum]StatusBarVisibility visibility)
        {
            // A value of zero means no visibility flags are set, so the bars are showing; the
            // method waits DELAY_TO_HIDE_NAVIGATION_BAR and then hides the bar. Other values are
            // ignored.
            if (visibility == 0)
            {
                await Task.Delay(DELAY_TO_HIDE_NAVIGATION_BAR);

                HideSystemBottomNavigationBar();
            }
        }

        private void HideSystemBottomNavigationBar()
        {
            // Flags are ORed into the current value, so flags set elsewhere stay in place; in
            // immersive mode a swipe shows the bar, which starts the listener above.
            var uiVisibilityValue = (int)Window.DecorView.SystemUiVisibility;

            uiVisibilityValue |= (int)SystemUiFlags.HideNavigation;
            uiVisibilityValue |= (int)SystemUiFlags.Immersive;
            uiVisibilityValue |= (int)SystemUiFlags.LayoutFullscreen;
            uiVisibilityValue |= (int)SystemUiFlags.LayoutStable;

            Window.DecorView.SystemUiVisibility = (StatusBarVisibility)uiVisibilityValue;
        }
    }

    /// <summary>
    /// Called from MainActivity.OnCreate before LoadApplication, so shared code can resolve these
    /// services from FabIoC at startup.
    /// </summary>
    public static class AppServices
    {
        public static void Register(Context context)
        {
            // The given context is registered as IActivityLifeCycle, so the caller has to pass an
            // activity that implements it, as MainActivity does.
            FabIoC.RegisterSingleton(context, typeof(IActivityLifeCycle));
            FabIoC.RegisterSingleton(new TormeMexSdkServiceVersion33(context), typeof(ITormeMexSdkService));
            FabIoC.RegisterSingleton(new FacebookLoginService(context), typeof(IFacebookLoginService));
            FabIoC.RegisterSingleton(new AppsFlyerSdkService(context), typeof(IAppsFlyerSdkService));

            // A lazy registration builds its service when first resolved, while the plain
            // RegisterSingleton calls build theirs here at once.
            FabIoC.RegisterSingletonLazy(() =>
            {
                return new DeviceInfoService(context);
            }, typeof(IDeviceInfoService));
            FabIoC.RegisterSingletonLazy(() =>
            {
                return new DeviceInfoService(context);
            }, typeof(IKeyboardListener));
            FabIoC.RegisterSingletonLazy(() =>
            {
                return new StorageService(context);
            }, typeof(IStorageService));
            FabIoC.RegisterSingletonLazy(() =>
            {
                return new CameraPhotoService(context);
            }, typeof(ICameraPhotoService));
            FabIoC.RegisterSingletonLazy(() =>
            {
                return new Red5Service();
            }, typeof(IRed5Service));
            FabIoC.RegisterSingletonLazy(() =>
            {
                return new AwsS3();
            }, typeof(IAwsS3));

            FabIoC.RegisterSingleton(new PushwooshSdkService(context), typeof(IPushwooshSdkService));
            FabIoC.RegisterSingleton(new PushDataManager(), typeof(IPushData));

            FabIoC.RegisterSingleton(new NavigationManager(), typeof(INavigationManager));
        }
    }
}
