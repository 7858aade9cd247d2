// Stand-in for Mono.Android's Android.Widget.ImageView (no Android here): plain, it keeps how its image is to be
// scaled; nothing is drawn.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Widget
{
    public partial class ImageView : Android.Views.View
    {
        ScaleType scaleType = ScaleType.FitCenter;

        public ImageView(Context context)
            : base(context)
        {
        }

        public ImageView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public virtual void SetScaleType(ScaleType scaleType)
        {
            this.scaleType = scaleType;
        }

        public ScaleType GetScaleType() => scaleType;

        /// <summary>Android's ImageView.ScaleType values the app names.</summary>
        public sealed class ScaleType
        {
            ScaleType(string name)
            {
                Name = name;
            }

            public string Name { get; }

            public static ScaleType CenterCrop { get; } = new ScaleType("CENTER_CROP");

            public static ScaleType FitCenter { get; } = new ScaleType("FIT_CENTER");

            public static ScaleType FitXy { get; } = new ScaleType("FIT_XY");

            public override string ToString() => Name;
        }
    }
}
