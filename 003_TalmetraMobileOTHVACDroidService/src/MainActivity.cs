/*
 * Launch activity: starts Xamarin.Essentials, Xamarin.Forms and the Intercom SDK, then loads the
 * shared App, so Intercom.Client calls made from the App find the SDK initialised.
 */
using Android.App;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace Talmetra.Mobile.OTHVAC.Droid
{
    [Activity(Label = "Talmetra OT HVAC", MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            IO.Intercom.Android.Intercom.Initialize(Application, Core.Constants.IntercomApiKeyAndroid, Core.Constants.IntercomAppId);
            LoadApplication(new App());
        }
    }
}
