// Stand-in for Android.Graphics.Color (an ARGB colour) and the PorterDuff blending modes.
namespace Android.Graphics
{
    public struct Color
    {
        public Color(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public byte A { get; }

        public int ToArgb() => A << 24 | R << 16 | G << 8 | B;
    }

    public class PorterDuff : Java.Lang.Object
    {
        /// <summary>
        /// A C# enum here; Xamarin.Android binds this Java enum as a class.
        /// </summary>
        public enum Mode
        {
            Clear, Src, Dst, SrcOver, DstOver, SrcIn, DstIn, SrcOut, DstOut, SrcAtop, DstAtop, Xor, Darken, Lighten, Multiply, Screen, Add, Overlay,
        }
    }
}
