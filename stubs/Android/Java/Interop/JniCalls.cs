// Stand-in for the Java methods behind the bindings, plain and the same for every class:
// with*/set* keep their arguments (a with* call returns its own object), get*/is*/has* give back
// what was kept, build() makes a new object of its return class holding the builder's values,
// any other call returning an object makes a new one of that class. Every call is logged.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Runtime;

namespace Java.Interop
{
    internal static unsafe class JniCalls
    {
        // id is "name.signature" as the bindings write it; the result is boxed for the return type
        // (an object comes back as its handle).
        public static object Invoke(JniObject target, string javaClass, string id, JniArgumentValue* args)
        {
            int dot = id.IndexOf('.');
            string name = id.Substring(0, dot);
            var values = Arguments(id.Substring(dot + 1), args, out string returns);
            JniCallLog.Add(new JniCall(javaClass, name, values.Select(Text).ToArray()));

            object result = null;
            if (values.Length > 0 && Named(name, out string key, "with", "set"))
            {
                target.Values[key] = values.Length == 1 ? values[0] : values;
                result = target;
            }
            else if (values.Length == 0 && Named(name, out key, "get", "is", "has"))
                target.Values.TryGetValue(key, out result);
            else if (returns[0] == 'L')
            {
                var made = JniObjects.New(returns.Substring(1, returns.Length - 2));
                if (name == "build")
                    foreach (var value in target.Values)
                        made.Values.Add(value.Key, value.Value);
                result = made;
            }
            return Returned(result, returns);
        }

        public static JniObject Construct(string javaClass, string signature, JniArgumentValue* args)
        {
            var values = Arguments(signature, args, out _);
            JniCallLog.Add(new JniCall(javaClass, "<init>", values.Select(Text).ToArray()));
            return JniObjects.New(javaClass);
        }

        // A static field reads what its class object keeps under the field's name.
        public static object GetField(JniObject target, string id)
        {
            int dot = id.IndexOf('.');
            target.Values.TryGetValue(id.Substring(0, dot), out object value);
            return Returned(value, id.Substring(dot + 1));
        }

        // A managed value as the Java side keeps it: strings by value, objects as their entry.
        public static object Keep(object value)
        {
            return value is IJavaObject o ? JniObjects.Find(o.Handle) : value;
        }

        public static object ToManaged(object kept, Type type)
        {
            if (!typeof(IJavaObject).IsAssignableFrom(type))
                return kept;
            var handle = kept is string text ? JNIEnv.NewString(text) : (kept as JniObject)?.Handle ?? IntPtr.Zero;
            return Lang.Object.GetObject(handle, type);
        }

        static bool Named(string name, out string key, params string[] prefixes)
        {
            key = null;
            foreach (var prefix in prefixes)
                if (name.Length > prefix.Length && name.StartsWith(prefix, StringComparison.Ordinal) && char.IsUpper(name[prefix.Length]))
                    key = char.ToLowerInvariant(name[prefix.Length]) + name.Substring(prefix.Length + 1);
            return key != null;
        }

        static object[] Arguments(string signature, JniArgumentValue* args, out string returns)
        {
            var values = new List<object>();
            int i = 1;
            while (signature[i] != ')')
            {
                int start = i;
                while (signature[i] == '[')
                    i++;
                if (signature[i] == 'L')
                    i = signature.IndexOf(';', i);
                i++;
                var arg = args[values.Count];
                var o = JniObjects.Find(arg.l);
                values.Add(signature[start] switch
                {
                    'I' => arg.i,
                    'L' or '[' => o != null && o.Class == "java/lang/String" ? o.Text : o,
                    _ => arg.j,
                });
            }
            returns = signature.Substring(i + 1);
            return values.ToArray();
        }

        static object Returned(object value, string returns)
        {
            switch (returns[0])
            {
                case 'V':
                    return null;
                case 'Z':
                    return value is bool b ? b : value != null;
                case 'I':
                    return value is int n ? n : 0;
                case 'L':
                case '[':
                    return value is string s ? JNIEnv.NewString(s) : (value as JniObject)?.Handle ?? IntPtr.Zero;
                default:
                    return value ?? 0L;
            }
        }

        static string Text(object value)
        {
            switch (value)
            {
                case null:
                    return "null";
                case string s:
                    return "\"" + s + "\"";
                case bool b:
                    return b ? "true" : "false";
                case object[] values:
                    return string.Join(", ", values.Select(Text));
                case JniObject o:
                    return o.Class + "{" + string.Join(", ", o.Values.Select(v => v.Key + "=" + Text(v.Value))) + "}";
                default:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }
}
