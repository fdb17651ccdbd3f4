/*
 * Lets managed code mark elements with the Java HomeViewType annotation; it carries no values.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Homescreen
{
    [Annotation("io.intercom.android.sdk.homescreen.HomeViewType")]
    public class HomeViewTypeAttribute : Attribute
    {
        public HomeViewTypeAttribute()
        {
        }
    }
}
