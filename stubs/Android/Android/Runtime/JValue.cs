// Stand-in for Mono.Android's Android.Runtime.JValue: a JNIEnv call argument, laid out as
// Java.Interop.JniArgumentValue.
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct JValue
    {
        [FieldOffset(0)] IntPtr l;

        public JValue(IJavaObject value)
        {
            l = value?.Handle ?? IntPtr.Zero;
        }
    }
}
