namespace Sybenia.Mobile.Droid
{
    /// <summary>
    /// Ids of the resources the code names, beside the generated ones (each names its file under Resources/).
    /// </summary>
    public partial class Resource
    {
        public partial class String
        {
            // Resources/values/strings.xml
            public const int provider_name = 2131427328;
        }
    }
}
