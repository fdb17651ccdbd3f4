/*
 * Extends the Xamarin.Forms Picker with one bindable string, Image, which defaults to empty and
 * binds one way from the source to the control.
 */
using Xamarin.Forms;

namespace Talmetra.Mobile.OTHVAC.CustomControl
{
    public class CustomPicker : Picker
    {
        public static readonly BindableProperty ImageProperty = BindableProperty.Create(nameof(Image), typeof(string), typeof(CustomPicker), string.Empty, BindingMode.OneWay);

        public string Image
        {
            get { return (string)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }
    }
}
