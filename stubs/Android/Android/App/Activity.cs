// Stand-in for Android.App.Activity and its [Activity] attribute: a screen of the app. The phone
// (Phone.Start) creates the activity and calls OnCreate, OnStart and OnResume as Android does when
// the app is launched, and OnDestroy when it is closed.
using System;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public class Activity : Context
    {
        static readonly Application _application = new Application();

        public Application Application => _application;

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        internal void Launch()
        {
            OnCreate(null);
            OnStart();
            OnResume();
        }

        internal void Close()
        {
            OnDestroy();
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }
}
