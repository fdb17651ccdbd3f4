// Stand-in for Mono.Android's Java.Lang.Class: a Java class object. In the stand-in's handle
// table each class has one, which also holds the values kept by its static calls.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        internal Class(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
