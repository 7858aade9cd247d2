namespace Sybenia.Mobile.Core.Xaml.Extensions
{
    /// <summary>
    /// Lay under its newer name.
    /// </summary>
    public static class LayNew
    {
        public static double Dencity => Lay.Dencity;
    }
}
