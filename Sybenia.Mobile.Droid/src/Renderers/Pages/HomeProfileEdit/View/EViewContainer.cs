/*
 * Wraps a Xamarin.Forms renderer's native view as a RecyclerView item and sizes it as a square
 * whose side is the available width minus a spacing. EViewHolder keeps a typed reference to that
 * container for the adapter and satisfies the drag-and-swipe helper interface.
 */
using Android.Content;
using Android.Views;
using Sybenia.Mobile.Droid.Native.Controls.GridView.DragAndSwipe;
using Sybenia.Mobile.Droid.Native.Extensions;
using Xamarin.Forms.Platform.Android;
using Android.Support.V7.Widget;
using Xamarin.Forms;

namespace Sybenia.Mobile.Droid.Renderers.Pages.HomeProfileEdit.View
{
  public class EViewContainer : ViewGroup
  {
    public Element XFView {get;}

    public ViewCell XFCell {get;}

    public int ViewType {get;}

    readonly IVisualElementRenderer _content;

    readonly double _spacing;

    public EViewContainer (Context context, IVisualElementRenderer view, ViewCell xfCell, int viewType, double spacing) : base(context)
    {
      _content = view;
      _spacing = spacing;

      XFCell = xfCell;
      ViewType = viewType;
      XFView = _content.Element;

      AddView(_content.View);
    }

    protected override void OnLayout(bool changed, int l, int t, int r, int b)
    {
      // The Forms content is only laid out again when the bounds changed.
      if (changed)
      {
        _content.UpdateLayout();
      }
    }

    protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
    {
      var formsView = _content.Element;

      var eContext = Context;

      // The available pixel width becomes device-independent units before the spacing is taken
      // off; for example, 1080 px at density 3 gives 360, and a spacing of 10 leaves 350.
      var displayWidth = (int)eContext.FromPixels(MeasureSpecFactory.GetSize(widthMeasureSpec)) - _spacing;

      // The same value is used for both sides, so the Forms view is laid out as a square.
      Xamarin.Forms.Layout.LayoutChildIntoBoundingRegion(formsView, new Xamarin.Forms.Rectangle(0, 0, displayWidth, displayWidth));

      // Converting back to pixels gives 1050 px here, and Exactly in both directions fixes the
      // item at that square size.
      var width = MeasureSpecFactory.MakeMeasureSpec((int)eContext.ToPixels(displayWidth), MeasureSpecMode.Exactly);
      var height = MeasureSpecFactory.MakeMeasureSpec((int)eContext.ToPixels(displayWidth), MeasureSpecMode.Exactly);

      _content.View.Measure(width, height);
      SetMeasuredDimension(width, height);
    }
  }

  public class EViewHolder : RecyclerView.ViewHolder, IItemTouchHelperViewHolder
  {
    public EViewContainer AViewContainer;

    public EViewHolder(EViewContainer itemView) : base(itemView)
    {
      AViewContainer = itemView;
    }

    /// <summary>
    /// Selection and unselection during a drag cause no change to the item.
    /// </summary>
    public void OnItemSelected()
    {
    }

    public void OnItemUnSelected()
    {
    }
  }
}
