/*
 * Extends the Xamarin.Forms DatePicker with bindable values for an image name, a border color and
 * width, an error border with its own color and text, and a placeholder. The class adds no
 * behavior of its own. Each CLR property reads and writes its bindable property through GetValue
 * and SetValue, so bindings, styles and code all see the same value.
 */
using Xamarin.Forms;

namespace Talmetra.Mobile.OTHVAC.CustomControl
{
    public class CustomDatePicker : DatePicker
    {
        public static readonly BindableProperty ImageProperty = BindableProperty.Create(nameof(Image), typeof(string), typeof(CustomPicker), string.Empty, BindingMode.OneWay);
        /// <summary>
        /// Defaults to the hex color #606060. Because the binding is TwoWay, a value set on the
        /// control is also pushed back to a bound source.
        /// </summary>
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(CustomDatePicker), Color.FromHex("#606060"), BindingMode.TwoWay);
        /// <summary>
        /// The width defaults to 2 and flows only from the source to the control.
        /// </summary>
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(nameof(BorderWidth), typeof(int), typeof(CustomDatePicker), 2, BindingMode.OneWay);
        /// <summary>
        /// Off by default, and TwoWay, so changes made on the control reach the bound source.
        /// </summary>
        public static readonly BindableProperty IsBorderErrorVisibleProperty = BindableProperty.Create(nameof(IsBorderErrorVisible), typeof(bool), typeof(CustomDatePicker), false, BindingMode.TwoWay);
        public static readonly BindableProperty ErrorTextProperty = BindableProperty.Create(nameof(ErrorText), typeof(string), typeof(CustomDatePicker), string.Empty, BindingMode.OneWay);
        /// <summary>
        /// Defaults to Transparent and, like IsBorderErrorVisible, binds TwoWay.
        /// </summary>
        public static readonly BindableProperty BorderErrorColorProperty = BindableProperty.Create(nameof(BorderErrorColor), typeof(Color), typeof(CustomDatePicker), Color.Transparent, BindingMode.TwoWay);

        /// <summary>
        /// Empty by default, and TwoWay like the border colors.
        /// </summary>
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(CustomDatePicker), string.Empty, BindingMode.TwoWay);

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

        public int BorderWidth
        {
            get { return (int)GetValue(BorderWidthProperty); }
            set { SetValue(BorderWidthProperty, value); }
        }

        public bool IsBorderErrorVisible
        {
            get { return (bool)GetValue(IsBorderErrorVisibleProperty); }
            set { SetValue(IsBorderErrorVisibleProperty, value); }
        }

        public string ErrorText
        {
            get { return (string)GetValue(ErrorTextProperty); }
            set { SetValue(ErrorTextProperty, value); }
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
