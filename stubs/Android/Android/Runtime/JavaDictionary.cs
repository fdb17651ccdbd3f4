// Stand-in for Mono.Android's Android.Runtime.JavaDictionary: a java/util/HashMap object in the
// handle table whose kept values are the entries.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    public class JavaDictionary<K, V>
    {
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
        {
            if (dictionary == null)
                return IntPtr.Zero;
            var map = JniObjects.New("java/util/HashMap");
            foreach (var pair in dictionary)
                map.Values[pair.Key.ToString()] = JniCalls.Keep(pair.Value);
            return map.Handle;
        }

        /// <summary>
        /// Ignores transfer and copies the entries into a new Dictionary, where Mono.Android wraps
        /// the Java map.
        /// </summary>
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var map = JniObjects.Find(handle);
            if (map == null)
                return null;
            var dictionary = new Dictionary<K, V>();
            foreach (var pair in map.Values)
                dictionary.Add((K)(object)pair.Key, (V)JniCalls.ToManaged(pair.Value, typeof(V)));
            return dictionary;
        }
    }
}
