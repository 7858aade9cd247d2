// Stand-in for Mono.Android's EditText(Context) (no Android here).
using Android.Content;

namespace Android.Widget
{
    public partial class EditText
    {
        public EditText(Context context)
            : base(context)
        {
        }
    }
}
