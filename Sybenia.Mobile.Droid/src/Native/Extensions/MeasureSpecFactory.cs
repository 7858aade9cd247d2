/*
 * Builds and reads Android measure specs, whose low 30 bits hold the size.
 */
using Android.Views;

namespace Sybenia.Mobile.Droid.Native.Extensions
{
    public static class MeasureSpecFactory
    {
        public static int GetSize(int measureSpec) => measureSpec & 0x3FFFFFFF;

        public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => size + (int) mode;
    }
}
