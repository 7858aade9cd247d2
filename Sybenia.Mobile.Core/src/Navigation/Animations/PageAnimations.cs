namespace Sybenia.Mobile.Core.Navigation.Animations
{
    /// <summary>
    /// The page transitions MainActivity switches off; nothing in the commit tells more of them than their names.
    /// </summary>
    public class LeftToRightAnimation
    {
    }

    public class RightToLeftAnimation
    {
    }

    public class ScaleAndLeftToRightAnimation
    {
    }

    public class ScaleAndRightToLeftAnimation
    {
    }
}
