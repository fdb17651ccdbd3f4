// Stand-in for Mono.Android's Java.Lang.Object: the managed peer of a Java object. Here a Java
// object is an entry in the stand-in's handle table, not a real JVM object.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object : IDisposable
    {
        public IntPtr Handle { get; protected set; }

        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            Handle = handle;
        }

        public void Dispose()
        {
        }
    }
}
