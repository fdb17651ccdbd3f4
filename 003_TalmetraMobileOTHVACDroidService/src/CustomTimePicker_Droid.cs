using System;
using Android.Runtime;
using Talmetra.Mobile.OTHVAC;
using Talmetra.Mobile.OTHVAC.Droid.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(CustomControl.CustomTimePicker), typeof(CustomTimePicker_Droid))]
[assembly: ExportRenderer(typeof(CustomControl.CustomPicker), typeof(CustomPickerRenderer_Droid))]

namespace Talmetra.Mobile.OTHVAC.Droid.Services
{
    public class CustomTimePicker_Droid : TimePickerRenderer
    {
        public CustomTimePicker_Droid(Android.Content.Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TimePicker> e)
        {
            base.OnElementChanged(e);

            if (Control == null || e.NewElement == null)
                return;

            Control.SetBackgroundResource(Resource.Drawable.line_dark_grey);
            UpdateBorders();

            var element = Element as CustomControl.CustomTimePicker;

            // Shows the hint in grey in place of the picked time until the text changes.
            if (!string.IsNullOrWhiteSpace(element.Placeholder))
            {
                Control.Text = element.Placeholder;
                Control.SetTextColor(Color.FromHex("#656565").ToAndroid());
            }

            // Setting Text here raises TextChanged again; that second pass sees the time rather
            // than the placeholder, so it stops there. Every change restores the element's text
            // colour, ending the grey hint. The control stays with the renderer, so the handler is
            // added once and reads the element the renderer holds now.
            if (e.OldElement != null)
                return;
            Control.TextChanged += (object sender, Android.Text.TextChangedEventArgs arg) => {
                if (arg.Text.ToString() == ((CustomControl.CustomTimePicker)Element).Placeholder)
                {
                    // The element's selected time in its own format.
                    Control.Text = DateTime.Today.Add(Element.Time).ToString(Element.Format);
                }
                Control.SetTextColor(Element.TextColor.ToAndroid());
            };
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == CustomControl.CustomTimePicker.BorderColorProperty.PropertyName
                || e.PropertyName == CustomControl.CustomTimePicker.IsBorderErrorVisibleProperty.PropertyName
                || e.PropertyName == CustomControl.CustomTimePicker.BorderErrorColorProperty.PropertyName)
                UpdateBorders();
        }

        private void UpdateBorders()
        {
            var element = (CustomControl.CustomTimePicker)Element;
        
            if (element.IsBorderErrorVisible)
            {
                Control.Background.SetColorFilter(element.BorderErrorColor.ToAndroid(), Android.Graphics.PorterDuff.Mode.SrcAtop);
            }
            else
            {
                Control.Background.SetColorFilter(element.BorderColor.ToAndroid(), Android.Graphics.PorterDuff.Mode.SrcAtop);
            }
        }
        
    }
}
