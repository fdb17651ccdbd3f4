/*
 * Extends the Xamarin.Forms TimePicker with five bindable properties. Each is a static
 * BindableProperty plus a CLR property that reads and writes it through GetValue and SetValue.
 */
using Xamarin.Forms;

namespace Talmetra.Mobile.OTHVAC.CustomControl
{
    /// <summary>
    /// A time picker with extra bindable values for an image, a border, an error state and
    /// placeholder text; platform renderers must draw them.
    /// </summary>
    public class CustomTimePicker : TimePicker
    {
        /// <summary>
        /// Defaults: Image and Placeholder are empty strings, BorderColor is #606060,
        /// BorderErrorColor is transparent and IsBorderErrorVisible is false. Image binds one-way
        /// by default and the other four bind two-way.
        /// </summary>
        public static readonly BindableProperty ImageProperty = BindableProperty.Create(nameof(Image), typeof(string), typeof(CustomTimePicker), string.Empty, BindingMode.OneWay);
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(CustomTimePicker), Color.FromHex("#606060"), BindingMode.TwoWay);
        public static readonly BindableProperty IsBorderErrorVisibleProperty = BindableProperty.Create(nameof(IsBorderErrorVisible), typeof(bool), typeof(CustomTimePicker), false, BindingMode.TwoWay);
        public static readonly BindableProperty BorderErrorColorProperty = BindableProperty.Create(nameof(BorderErrorColor), typeof(Color), typeof(CustomTimePicker), Color.Transparent, BindingMode.TwoWay);
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(CustomTimePicker), string.Empty, BindingMode.TwoWay);

        /// <summary>
        /// Keep these accessors to GetValue and SetValue only. Bindings and styles set the
        /// BindableProperty directly and skip the CLR setter, so logic added here would not run for
        /// them.
        /// </summary>
        public string Image
        {
            get { return (string)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }

        public bool IsBorderErrorVisible
        {
            get { return (bool)GetValue(IsBorderErrorVisibleProperty); }
            set { SetValue(IsBorderErrorVisibleProperty, value); }
        }

        public Color BorderErrorColor
        {
            get { return (Color)GetValue(BorderErrorColorProperty); }
            set { SetValue(BorderErrorColorProperty, value); }
        }

        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }
    }
}
