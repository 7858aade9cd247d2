namespace Sybenia.Mobile.Core.Navigation.LifeCycle
{
    /// <summary>
    /// A page that hands its lifecycle calls to its native renderer.
    /// </summary>
    public interface IPageLifeCycle
    {
        void RegistrateNativePage(INativePageLifeCycle nativePage);
    }

    /// <summary>
    /// The native side of a page's lifecycle (its renderer).
    /// </summary>
    public interface INativePageLifeCycle
    {
        void OnDestroyed();
    }

    /// <summary>
    /// What hears of a page's navigation (its renderer).
    /// </summary>
    public interface INavigationLifeCycle
    {
    }
}
