/*
 * Base Android renderer for Xamarin.Forms pages that connects each page to the app's lifecycle and
 * navigation services and hides the soft keyboard when the activity dispatches a touch.
 * OnElementChanged registers the renderer with the page and resolves the device and navigation
 * services. It also makes this page's view group the native root when none is set yet and parents
 * the element to the application. Attaching to a window subscribes OnNativeActionHandle to the
 * activity touch action, and detaching removes it. The lifecycle callbacks only log here and are
 * virtual for subclasses to extend.
 */
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using X.Forms.Core.Framework;
using Sybenia.Mobile.Core.Navigation;
using Sybenia.Mobile.Core.Navigation.LifeCycle;
using Sybenia.Mobile.Core.Pages;
using Sybenia.Mobile.Core.ServicesPlatform.DeviceInfo;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Page), typeof(Sybenia.Mobile.Droid.Renderers.Base.Views.PageRendererWrapper))]

namespace Sybenia.Mobile.Droid.Renderers.Base.Views
{
    public class PageRendererWrapper : PageRenderer, INativePageLifeCycle, INavigationLifeCycle
    {
        protected IPageLifeCycle Page { get; private set; }

        protected bool IsPresented { get; private set; }

        private IDeviceInfoService deviceService;

        private INavigationManager navigationManager;

        private EditText firstEditText;

        public PageRendererWrapper(Android.Content.Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Page> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                // Page stays null when the element does not implement IPageLifeCycle, and
                // registration is then skipped.
                Page = Element as IPageLifeCycle;
                Page?.RegistrateNativePage(this);

                Logger.DebugLogAsync($"Lifecycle: {Page}->{nameof(OnElementChanged)}");

                // The services are resolved here, so this must run before OnAttachedToWindow,
                // which uses deviceService.
                deviceService     = FabIoC.Service<IDeviceInfoService>();
                navigationManager = FabIoC.Instance.Resolve<INavigationManager>();
                if (navigationManager.NativeRootPage == null)
                {
                    navigationManager.SetRootPage(ViewGroup);
                }

                if (Element != null)
                {
                    Element.Parent = Xamarin.Forms.Application.Current;
                }
            }
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            deviceService.RegistrateNativeAction(NativeAction.ActivityDispatchTouchEvent, OnNativeActionHandle);
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();
            deviceService.RemoveNativeAction(NativeAction.ActivityDispatchTouchEvent);
        }

        public virtual void OnCreating()
        {
            Logger.DebugLogAsync($"Lifecycle: {Page}->{nameof(OnCreating)}");
        }

        public virtual void OnAppearing()
        {
            Logger.DebugLogAsync($"Lifecycle: {Page}->{nameof(OnAppearing)}");
        }

        public virtual void OnAppeared()
        {
            Logger.DebugLogAsync($"Lifecycle: {Page}->{nameof(OnAppeared)}");
        }

        public virtual void OnCreated()
        {
            Logger.DebugLogAsync($"Lifecycle: {Page}->{nameof(OnCreated)}");
        }

        public virtual void OnDisappearing()
        {
            Logger.DebugLogAsync($"Lifecycle: {Page}->{nameof(OnDisappearing)}");
        }

        public virtual void OnDisappeared()
        {
            Logger.DebugLogAsync($"Lifecycle: {Page}->{nameof(OnDisappeared)}");
        }

        public virtual void OnDestroyed()
        {
            Logger.DebugLogAsync($"Lifecycle: {Page}->{nameof(OnDestroyed)}");
        }

        public virtual void OnBackground()
        {
            Logger.DebugLogAsync($"Lifecycle: {Page}->{nameof(OnBackground)}");
        }

        public virtual void OnForeground()
        {
            Logger.DebugLogAsync($"Lifecycle: {Page}->{nameof(OnForeground)}");
        }

        /// <summary>
        /// Hook called after focus is cleared and the keyboard hide is requested; it is empty here
        /// for subclasses to override.
        /// </summary>
        protected virtual void OnHideKeyboard()
        {
        }

        /// <summary>
        /// Walks the view tree depth first, and each EditText found overwrites firstEditText. With
        /// fields A then B the walk ends on B, and when none is found the field keeps its earlier
        /// value.
        /// </summary>
        private void FindFirstTextFieldsOnScreen(Android.Views.View view)
        {
            if (view is EditText)
            {
                firstEditText = view as EditText;
            }
            else if (view is ViewGroup)
            {
                var viewGroup = view as ViewGroup;
                for (int i = 0; i < viewGroup.ChildCount; i++)
                {
                    var child = viewGroup.GetChildAt(i);
                    FindFirstTextFieldsOnScreen(child);
                }
            }
        }

        private void HideKeyboard(Android.Views.View view)
        {
            if (view == null || Context == null)
            {
                return;
            }

            // Focus is cleared before the keyboard is hidden through the view's window token, and
            // the OnHideKeyboard hook runs only after both.
            var inputMethodManager = (InputMethodManager) Context.GetSystemService(Android.Content.Context.InputMethodService);
            view.ClearFocus();
            inputMethodManager.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
            OnHideKeyboard();
        }

        /// <summary>
        /// Runs on each activity touch dispatch: it searches the whole page for an EditText and
        /// hides the keyboard for it, and does nothing when none was ever found.
        /// </summary>
        private void OnNativeActionHandle()
        {
            FindFirstTextFieldsOnScreen(ViewGroup);
            HideKeyboard(firstEditText);
        }
    }
}
