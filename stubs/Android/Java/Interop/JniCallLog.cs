// Stand-in's record of the Java side: every Java method call made through JniPeerMembers or
// JNIEnv, in order, for the device's caller to read (JniCallLog.Calls).
using System.Collections.Generic;

namespace Java.Interop
{
    public sealed class JniCall
    {
        internal JniCall(string javaClass, string method, string[] arguments)
        {
            Class = javaClass;
            Method = method;
            Arguments = arguments;
        }

        // JNI class name, e.g. "java/lang/Object"; "<init>" is a constructor.
        public string Class { get; }
        public string Method { get; }
        public IReadOnlyList<string> Arguments { get; }

        public override string ToString() => $"{Class}.{Method}({string.Join(", ", Arguments)})";
    }

    public static class JniCallLog
    {
        static readonly List<JniCall> calls = new List<JniCall>();

        public static IReadOnlyList<JniCall> Calls
        {
            get { lock (calls) return calls.ToArray(); }
        }

        public static void Clear()
        {
            lock (calls) calls.Clear();
        }

        internal static void Add(JniCall call)
        {
            lock (calls) calls.Add(call);
        }
    }
}
