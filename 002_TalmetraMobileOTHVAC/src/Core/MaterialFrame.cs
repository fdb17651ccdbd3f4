/*
 * Xamarin.Forms Frame with a bindable Elevation property that XAML can set or bind, defaulting to
 * 4; nothing in this class draws with the value.
 */
using Xamarin.Forms;

namespace Talmetra.Mobile.OTHVAC.Core
{
    public class MaterialFrame : Frame
    {
        public static BindableProperty ElevationProperty = BindableProperty.Create(
            propertyName: "Elevation",
            returnType: typeof(float),
            declaringType: typeof(MaterialFrame),
            defaultValue: 4f);

        /// <summary>
        /// Reads and writes go through the bindable property, so bindings and styles see every
        /// change.
        /// </summary>
        public float Elevation
        {
            get { return (float)GetValue(ElevationProperty); }
            set { SetValue(ElevationProperty, value); }
        }
    }
}
