// Written by hand in place of the one Xamarin.Android generates from Resources/: the ids the code
// uses.
namespace Talmetra.Mobile.OTHVAC.Droid
{
    public partial class Resource
    {
        public partial class Drawable
        {
            // aapt:resource Resources/drawable/line_dark_grey.xml
            public const int line_dark_grey = 0x7f020000;
        }
    }
}
