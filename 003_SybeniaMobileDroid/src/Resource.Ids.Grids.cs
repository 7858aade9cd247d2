namespace Sybenia.Mobile.Droid
{
    public partial class Resource
    {
        public partial class Layout
        {
            // Resources/layout/xf_viewholdercontainer.xml
            public const int xf_viewholdercontainer = 2131361793;
        }
    }
}
