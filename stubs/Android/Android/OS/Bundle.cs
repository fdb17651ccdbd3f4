// Stand-in for Android.OS.Bundle: the saved state Android hands to OnCreate. The stand-in phone
// never saves state, so an activity it starts gets null, as on a first launch.
namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }
}
