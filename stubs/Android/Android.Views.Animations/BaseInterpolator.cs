// Stand-in for Mono.Android's Android.Views.Animations interpolators (no Android here): the fraction of an animation
// done at a fraction of its time.
namespace Android.Views.Animations
{
    public interface IInterpolator
    {
        float GetInterpolation(float input);
    }

    public abstract class BaseInterpolator : Java.Lang.Object, IInterpolator
    {
        public abstract float GetInterpolation(float input);
    }
}
