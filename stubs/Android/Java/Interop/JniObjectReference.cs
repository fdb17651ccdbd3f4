// Stand-in for Java.Interop's JniObjectReference: a reference to a Java object, here its handle
// in the stand-in's handle table.
using System;

namespace Java.Interop
{
    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }
}
