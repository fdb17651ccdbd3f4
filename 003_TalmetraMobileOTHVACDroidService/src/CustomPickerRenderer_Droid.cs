/*
 * Android renderer for the custom picker: whenever the element changes and a native control
 * exists, it replaces the control's background with a dark grey line drawable if the element's
 * Image is non-empty.
 */
using Android.Content;
using Android.Runtime;
using Talmetra.Mobile.OTHVAC;
using Talmetra.Mobile.OTHVAC.Droid.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;

namespace Talmetra.Mobile.OTHVAC.Droid.Services
{
    public class CustomPickerRenderer_Droid : Xamarin.Forms.Platform.Android.AppCompat.PickerRenderer
    {
        CustomControl.CustomPicker element;

        public CustomPickerRenderer_Droid(Android.Content.Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Picker> e)
        {
            base.OnElementChanged(e);

            // A null Element casts to null without throwing; the check below keeps Image from
            // being read then.
            element = (CustomControl.CustomPicker)Element;

            if (Control != null && Element != null)
            {
                if (!string.IsNullOrEmpty(element.Image))
                    Control.SetBackgroundResource(Resource.Drawable.line_dark_grey);

            }
        }
    }
}
