// Stand-in for Android.Content.Context: what an activity, a view or a dialog is made with. It holds
// nothing here; the renderers and dialogs only pass it along.
namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
    }
}
