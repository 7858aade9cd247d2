/*
 * Tests the profile's photo grid as GroupPhotoCollectionRenderer shows it: the first photo as a
 * double tile, reordering by long-press and drag, moves that last through scrolling, and following
 * a new ItemsSource after the view leaves the window and comes back. Each test builds a
 * three-column grid with Photos, shows it through GridTest, and compares each holder's bound item
 * and pixel bounds, as Shows formats them.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Android.Views;
using Android.Widget;
using Sybenia.Mobile.Core.Pages.HomeProfileEdit.View;
using Sybenia.Mobile.Droid.Renderers.Pages.HomeProfileEdit.View;
using Xamarin.Forms;
using Xunit;

namespace Sybenia.Tests.Droid.Grids
{
    /// <summary>
    /// The profile's photo grid through GroupPhotoCollectionRenderer: 3 columns of 360 px on the 1080 px screen; a
    /// tile is square, 15 design units (14.4 here) short of its cells.
    /// </summary>
    [Collection("XForms")]
    public class GroupPhotoCollectionTests : GridTest
    {
        class Photo : GroupPhotoCell
        {
            public Photo()
            {
                // A BoxView gives each cell a view the grid can lay out.
                View = new BoxView();
            }
        }

        static GroupPhotoCollectionView Photos(IList<string> photos) =>
            new GroupPhotoCollectionView { ItemsSource = photos, ItemTemplate = new DataTemplate(typeof(Photo)), MaxItemsPerRow = 3 };

        static string Shows(Android.Support.V7.Widget.RecyclerView.ViewHolder holder)
        {
            var view = holder.ItemView;
            // A null item shows as "empty". Any holder that is not an EViewHolder makes the cast
            // throw.
            return $"{((EViewHolder)holder).AViewContainer.XFCell.BindingContext ?? "empty"} {view.Left},{view.Top},{view.Right},{view.Bottom}";
        }

        [Fact]
        public void TheFirstPhotoTakesTwoByTwoCells_TheRestOne()
        {
            var list = ListIn(Show<GroupPhotoCollectionRenderer>(Photos(new[] { "p0", "p1", "p2", "p3", null })).View);

            // The 15 design units are 43.2 px, so a tile is 360 − 43 = 317 px, and the double tile
            // is 720 − 43 = 677 px. p1 and p2 stack in the third column, and p3 and the empty cell
            // open the third row.
            Assert.Equal(
                new[] { "p0 0,0,677,677", "p1 720,0,1037,317", "p2 720,360,1037,677", "p3 0,720,317,1037", "empty 360,720,677,1037" },
                Shown(list, Shows));
        }

        /// <summary>The grid sits 40 units (120 px) below the window's top, as under a page's title.</summary>
        [Fact]
        public void ALongPressedPhotoDraggedOntoAnotherTakesItsPlace_AnEmptyCellDoesNotMove()
        {
            var photos = new ObservableCollection<string> { "p0", "p1", "p2", "p3", null };
            var grid = Photos(photos);
            var list = ListIn(Show<GroupPhotoCollectionRenderer>(grid).View);
            // Laying the grid out again 120 px lower shifts every tile. The empty cell now spans x
            // 360–677 and y 840–1157, which holds the first touch below, and the drop point lies
            // in p3's tile.
            grid.Layout(new Rectangle(0, 40, 360, 600));

            Touch(MotionEventActions.Down, 500, 1020);
            Touch(MotionEventActions.Move, 500, 1020, 600);
            Touch(MotionEventActions.Move, 150, 970, 700);
            Touch(MotionEventActions.Up, 150, 970, 800);
            // Dragged from the empty cell onto p3, nothing moves.
            Assert.Equal(new[] { "p0", "p1", "p2", "p3", null }, photos);

            Touch(MotionEventActions.Down, 300, 420);
            Touch(MotionEventActions.Move, 300, 420, 400);
            Touch(MotionEventActions.Move, 880, 620, 450);
            // Held only 400 ms and never lifted, this gesture leaves the order as it was.
            Assert.Equal(new[] { "p0", "p1", "p2", "p3", null }, photos);

            Touch(MotionEventActions.Down, 300, 420);
            Touch(MotionEventActions.Move, 300, 420, 600);
            Touch(MotionEventActions.Move, 880, 620, 700);
            Touch(MotionEventActions.Up, 880, 620, 800);

            // Held 600 ms and dropped on p2's tile, p0 leaves index 0 and is inserted at index 2.
            // That makes p1 the double tile.
            Assert.Equal(new[] { "p1", "p2", "p0", "p3", null }, photos);
            Assert.Equal(
                new[] { "p1 0,0,677,677", "p2 720,0,1037,317", "p0 720,360,1037,677", "p3 0,720,317,1037", "empty 360,720,677,1037" },
                Shown(list, Shows));
        }

        [Fact]
        public void AMovedPhotoKeepsItsPlaceWhenScrolledAwayAndBack()
        {
            var list = ListIn(Show<GroupPhotoCollectionRenderer>(Photos(Enumerable.Range(0, 20).Select(i => "p" + i).ToList())).View);

            // Without the 120 px offset, (300, 300) is inside p0 and (880, 150) inside p1. The
            // drop puts p0 at index 1.
            Touch(MotionEventActions.Down, 300, 300);
            Touch(MotionEventActions.Move, 300, 300, 600);
            Touch(MotionEventActions.Move, 880, 150, 700);
            Touch(MotionEventActions.Up, 880, 150, 800);
            Drag(540, 1900, 540, 100);
            Drag(540, 100, 540, 1900);

            Assert.Equal(new[] { "p1 0,0,677,677", "p0 720,0,1037,317" }, Shown(list, Shows).Take(2));
        }

        [Fact]
        public void ShownAgainAfterBeingTakenOffTheWindow_ItFollowsItsItems()
        {
            var photos = Photos(new[] { "p0", "p1" });
            var renderer = Show<GroupPhotoCollectionRenderer>(photos);
            // Swapping in another view takes the grid off the window, and the next call puts it
            // back.
            Activity.SetContentView(new FrameLayout(Activity));
            Activity.SetContentView(renderer.View);

            photos.ItemsSource = new[] { "p2" };

            // The new source's single item takes the double tile, so the grid is again bound to
            // its items after being reattached.
            Assert.Equal(new[] { "p2 0,0,677,677" }, Shown(renderer.Control, Shows));
        }
    }
}
