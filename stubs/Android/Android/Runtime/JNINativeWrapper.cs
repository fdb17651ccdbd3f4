// Stand-in for Mono.Android's Android.Runtime.JNINativeWrapper: the delegates Java would call
// back through are used as they are.
using System;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }
}
