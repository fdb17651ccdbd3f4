// Stand-in for Android.Graphics.Drawables.Drawable: something a view draws, here only the id of the
// resource it was loaded from (ResourceId, a stand-in member for the device's caller) and its
// colour filter.
namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal Drawable(int resourceId)
        {
            ResourceId = resourceId;
        }

        public int ResourceId { get; }

        public Color? ColorFilter { get; private set; }

        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
            ColorFilter = color;
        }
    }
}
