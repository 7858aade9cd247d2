namespace Sybenia.Mobile.Core.Xaml.Extensions
{
    /// <summary>
    /// Layout measures for the platform code: Dencity is the screen's pixels per Forms unit (MeasureUtil's scaling
    /// factor, set at start).
    /// </summary>
    public static partial class Lay
    {
        public static double Dencity => MeasureUtil.ScalingFactor;
    }
}
