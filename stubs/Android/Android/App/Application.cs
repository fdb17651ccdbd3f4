// Stand-in for Android.App.Application: the app's process-wide context, what Intercom.Initialize
// takes. Only the type is used.
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public class Application : Context
    {
    }
}
