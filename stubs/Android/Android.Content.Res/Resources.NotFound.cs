// Stand-in for Mono.Android's Resources.NotFoundException (no Android here): asked for a resource the app lacks.
namespace Android.Content.Res
{
    public partial class Resources
    {
        public class NotFoundException : System.Exception
        {
            public NotFoundException(string name)
                : base(name)
            {
            }
        }
    }
}
