using System;
using Android.Content;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Sybenia.Mobile.Core.Pages.VideoDetails.Tabs;
using Sybenia.Mobile.Droid.Native.Extensions;
using Xamarin.Forms.Platform.Android;

namespace Sybenia.Mobile.Droid.Renderers.Controls.Parallax
{
    /// <summary>
    /// Builds a ParallaxView's coordinator: an app bar whose collapsing layout holds the Header (collapsing with
    /// parallax as the content scrolls up), and below it a nested scroll view holding the Content.
    /// </summary>
    public class ParallaxViewBuilder : IDisposable
    {
        private readonly Context context;

        private ParallaxView parallaxView;

        private CoordinatorLayout coordinator;

        private CollapsingToolbarLayout collapsingLayout;

        private NestedScrollView scrollView;

        public ParallaxViewBuilder(ParallaxView parallaxView, Context context)
        {
            this.parallaxView = parallaxView;
            this.context = context;
        }

        public CoordinatorLayout CreateCoordinator()
        {
            coordinator = new CoordinatorLayout(context);
            var appBar = new AppBarLayout(context)
            {
                LayoutParameters = new CoordinatorLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent),
            };
            collapsingLayout = new CollapsingToolbarLayout(context);
            appBar.AddView(collapsingLayout);
            scrollView = new NestedScrollView(context)
            {
                FillViewport = true,
                LayoutParameters = new CoordinatorLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent)
                {
                    Behavior = new AppBarLayout.ScrollingViewBehavior(),
                },
            };
            coordinator.AddView(appBar);
            coordinator.AddView(scrollView);
            Build();
            return coordinator;
        }

        /// <summary>
        /// The header (as high as its HeightRequest) and the content, each in its place.
        /// </summary>
        public void Build()
        {
            collapsingLayout.LayoutParameters = new AppBarLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, (int)context.ToPixels(Math.Max(0, parallaxView.Header?.HeightRequest ?? 0)))
            {
                ScrollFlags = AppBarLayout.LayoutParams.ScrollFlagScroll | AppBarLayout.LayoutParams.ScrollFlagExitUntilCollapsed,
            };
            Host(collapsingLayout, parallaxView.Header, new CollapsingToolbarLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent)
            {
                CollapseMode = CollapsingToolbarLayout.LayoutParams.CollapseModeParallax,
            });
            BuildScrollableView();
        }

        /// <summary>
        /// The content, anew, in the scroll view. The content is the view's child, so the platform makes its renderer
        /// (after the view itself, or after a content change): until then, hosting waits for the main thread's next turn.
        /// </summary>
        public void BuildScrollableView()
        {
            var content = parallaxView?.Content;
            if (content != null && content.GetRenderer() == null)
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(HostContent);
                return;
            }

            HostContent();
        }

        private void HostContent()
        {
            Host(scrollView, parallaxView?.Content, new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
        }

        public void Dispose()
        {
            collapsingLayout?.RemoveAllViews();
            scrollView?.RemoveAllViews();
            coordinator?.RemoveAllViews();
            parallaxView = null;
        }

        /// <summary>
        /// The view's renderer view becomes the parent's one child.
        /// </summary>
        private void Host(ViewGroup parent, Xamarin.Forms.View view, ViewGroup.LayoutParams layoutParams)
        {
            parent.RemoveAllViews();
            if (view == null)
            {
                return;
            }

            var native = view.GetOrCreateRendererWithContext(context).View;
            native.RemoveFromParent();
            native.LayoutParameters = layoutParams;
            parent.AddView(native);
        }
    }
}
