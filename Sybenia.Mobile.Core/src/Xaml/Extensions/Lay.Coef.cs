namespace Sybenia.Mobile.Core.Xaml.Extensions
{
    public static partial class Lay
    {
        const double DesignWidth = 375;

        /// <summary>
        /// The screens were designed 375 Forms units wide: a design measure times Coef is that measure on this
        /// screen (e.g. 15 on a 360 wide screen is 14.4).
        /// </summary>
        public static double Coef => MeasureUtil.ScreenSize.Width / DesignWidth;
    }
}
