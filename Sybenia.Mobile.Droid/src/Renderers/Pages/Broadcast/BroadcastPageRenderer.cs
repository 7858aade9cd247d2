/*
 * Android renderer for the broadcast page that hands its native view group to a Red5 streaming
 * service, passes every layout and measure pass on to that service and tells it when the hosting
 * activity resumes. OnElementChanged resolves the service and the activity that raises lifecycle
 * events. OnAttachedToWindow then attaches the view and subscribes, and OnDestroyed undoes both.
 */
using Android.Content;
using Android.Runtime;
using Sybenia.Mobile.Core.Pages.Broadcast;
using Sybenia.Mobile.Core.Services.Streaming.Red5;
using Sybenia.Mobile.Droid.Renderers.Base.Views;
using Sybenia.Mobile.Droid.Services.Red5;
using Xamarin.Forms.Platform.Android;
using PageD = Xamarin.Forms.Page;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Sybenia.Mobile.Core.Pages.Broadcast.BroadcastPage), typeof(Sybenia.Mobile.Droid.Renderers.Pages.Broadcast.BroadcastPageRenderer))]

namespace Sybenia.Mobile.Droid.Renderers.Pages.Broadcast
{
  public class BroadcastPageRenderer : PageRendererWrapper
  {
    Red5Service red5Service;
    IActivityLifeCycle activityLifeCycle;
    BroadcastPage page;
    public BroadcastPageRenderer(Context context) : base(context){}

    public override void OnDestroyed ()
    {
      base.OnDestroyed();
      red5Service.RemoveRootView();
      red5Service = null;
      activityLifeCycle.ActivityStateChanged -= OnActivityLifeCycleChanged;
      activityLifeCycle = null;
    }

    protected override void OnElementChanged(ElementChangedEventArgs<PageD> e)
    {
      base.OnElementChanged(e);
      if (e.NewElement == null) return;
      // The `as` cast gives null if the registered service is another implementation, which is why
      // later calls use `?.`.
      red5Service = FabIoC.Service<IRed5Service>() as Red5Service;

      // The lifecycle source is the hosting MainActivity; its event is only subscribed once the
      // view is attached to a window.
      activityLifeCycle = Context as MainActivity;

      // The page is only stored while the app is running, so a null page makes OnAttachedToWindow
      // skip attaching and subscribing.
      if (!Core.App.IsRunning) return;
      page = e.NewElement as BroadcastPage;
    }

    protected override void OnAttachedToWindow()
    {
      base.OnAttachedToWindow();

      if (!Core.App.IsRunning) return;
      if (page == null) return;
      red5Service?.SetRootView(ViewGroup);
      activityLifeCycle.ActivityStateChanged += OnActivityLifeCycleChanged;
    }    

    /// <summary>
    /// Each layout and measure pass goes to the base renderer first, then to the service with the
    /// same values.
    /// </summary>
    protected override void OnLayout (bool changed, int l, int t, int r, int b)
    {
      base.OnLayout (changed, l, t, r, b);
      red5Service?.OnLayout(changed, l, t, r, b);
    }

    protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
    {
      base.OnMeasure (widthMeasureSpec, heightMeasureSpec);
      red5Service?.OnMeasure(widthMeasureSpec, heightMeasureSpec);
    }

    void OnActivityLifeCycleChanged(object sender, ActivityState state)
    {
      // Only the resuming state reaches the service; every other state is ignored.
      if (state == ActivityState.Resuming) {
        red5Service?.WentOnForeground();
      }
    }
  }
}
