namespace Sybenia.Mobile.Droid
{
    /// <summary>
    /// Ids of the resources the code names, beside the generated ones (each names its file under Resources/).
    /// </summary>
    public partial class Resource
    {
        public partial class Layout
        {
            // Resources/layout/xf_viewholdercontainer.xml: a grid cell's container
            public const int xf_viewholdercontainer = 2131361793;

            // Resources/layout/carousel_layout.xml: the carousel's pager
            public const int carousel_layout = 2131361808;
        }

        public partial class Id
        {
            // Resources/layout/carousel_layout.xml
            public const int viewPager1 = 2131099664;
        }

        public partial class Drawable
        {
            // Resources/drawable/placeholder.png: what an image shows until its own is loaded
            public const int placeholder = 2130837504;

            // Resources/drawable/frame.9.png: a nine-patch frame that stretches in its middle
            public const int frame = 2130837505;
        }

        public partial class String
        {
            // Resources/values/strings.xml
            public const int provider_name = 2131427328;
        }
    }
}
