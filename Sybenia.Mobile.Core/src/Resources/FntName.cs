namespace Sybenia.Mobile.Core.Resources
{
    /// <summary>
    /// The app's fonts (Roboto faces and its styled variants, and the icon font).
    /// </summary>
    public enum FntName
    {
        RobotoRegular,
        RobotoMedium,
        RobotoItalic,
        RobotoBold,
        RobotoBlack,
        RobotoHighlighted,
        RobotoGradient,
        RobotoBorder,
        MixedFontAwesome,
    }
}
