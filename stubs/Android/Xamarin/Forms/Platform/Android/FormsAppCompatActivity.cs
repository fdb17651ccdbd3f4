// Stand-in for Xamarin.Forms.Platform.Android.FormsAppCompatActivity: the activity that hosts a
// Xamarin.Forms app. LoadApplication puts the app's MainPage on its screen; the first OnStart
// starts the app (its OnStart); OnResume attaches the screen, so the pages on it appear; OnDestroy
// takes them off.
using System;
using Android.App;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        Application _application;
        bool _started;

        internal Platform Platform { get; private set; }

        protected void LoadApplication(Application application)
        {
            _application = application ?? throw new ArgumentNullException(nameof(application));
            Xamarin.Forms.Application.SetCurrentApplication(application);
            Platform = new Platform(this);
            Platform.SetApplication(application);
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (_application != null && !_started)
            {
                _started = true;
                _application.SendStart();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            Platform?.Attach();
        }

        protected override void OnDestroy()
        {
            Platform?.Detach();
            base.OnDestroy();
        }
    }
}
