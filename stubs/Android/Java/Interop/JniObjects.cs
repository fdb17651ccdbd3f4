// Stand-in for the JVM's heap as Java.Interop sees it: a handle table of Java objects, each with
// its Java class, the string it holds (java/lang/String) and the values kept by its calls.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Interop
{
    internal sealed class JniObject
    {
        public IntPtr Handle;
        public string Class;
        public string Text;
        public Dictionary<string, object> Values = new Dictionary<string, object>();
        public IJavaObject Peer;
    }

    internal static class JniObjects
    {
        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, JniObject> table = new Dictionary<IntPtr, JniObject>();
        static readonly Dictionary<string, JniObject> classes = new Dictionary<string, JniObject>();
        static long next;

        public static JniObject New(string javaClass, string text = null)
        {
            lock (gate)
            {
                var o = new JniObject { Handle = new IntPtr(++next), Class = javaClass, Text = text };
                table.Add(o.Handle, o);
                return o;
            }
        }

        public static JniObject Find(IntPtr handle)
        {
            lock (gate)
                return table.TryGetValue(handle, out var o) ? o : null;
        }

        public static JniObject Get(IntPtr handle)
        {
            return Find(handle) ?? throw new ArgumentException($"No Java object has handle {handle}.");
        }

        // One class object per Java class; static calls keep their values on it.
        public static JniObject ClassOf(string javaClass)
        {
            lock (gate)
            {
                if (!classes.TryGetValue(javaClass, out var c))
                    classes.Add(javaClass, c = New("java/lang/Class", javaClass));
                return c;
            }
        }

        // A released reference drops its object when nothing else holds it: no managed peer,
        // not a class object.
        public static void Release(IntPtr handle)
        {
            lock (gate)
            {
                if (table.TryGetValue(handle, out var o) && o.Peer == null && o.Class != "java/lang/Class")
                    table.Remove(handle);
            }
        }
    }
}
