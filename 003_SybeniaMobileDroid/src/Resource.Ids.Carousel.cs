namespace Sybenia.Mobile.Droid
{
    /// <summary>
    /// Ids of the carousel's layout (CarouselRenderer inflates it), beside the generated ones.
    /// </summary>
    public partial class Resource
    {
        public partial class Layout
        {
            // Resources/layout/carousel_layout.xml
            public const int carousel_layout = 2131361808;
        }

        public partial class Id
        {
            // Resources/layout/carousel_layout.xml
            public const int viewPager1 = 2131099664;
        }
    }
}
