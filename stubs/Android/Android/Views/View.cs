// Stand-in for Android.Views.View and ViewGroup: a native view made with a context. Nothing is drawn;
// a view keeps its background drawable, which the device's caller can read.
using Android.Content;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public Drawable Background { get; set; }

        public void SetBackgroundResource(int resid)
        {
            Background = new Drawable(resid);
        }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context)
        {
        }
    }
}
