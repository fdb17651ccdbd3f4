/*
 * Binding converter from a selected flag to a color.
 */
using System;
using Xamarin.Forms;

namespace Talmetra.Mobile.OTHVAC.Core
{
    public class SelectedToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A true bool gives white. A false bool, null or any other type gives black.
            if (value is bool)
            {
                if ((bool)value)
                {
                    return Color.White;
                }
                else
                {
                    return Color.Black;
                }
            }
            else
            {
                return Color.Black;
            }
        }

        /// <summary>
        /// Only one-way bindings work, since converting back always throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
