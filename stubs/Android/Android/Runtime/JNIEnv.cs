// Stand-in for Mono.Android's Android.Runtime.JNIEnv over the stand-in's handle table: strings
// are java/lang/String objects in it, method IDs name a method, and Call*Method goes to the same
// plain Java side (Java.Interop.JniCalls) as JniPeerMembers.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    public static unsafe class JNIEnv
    {
        static readonly List<string> methods = new List<string>();

        public static IntPtr NewString(string text)
        {
            return text == null ? IntPtr.Zero : JniObjects.New("java/lang/String", text).Handle;
        }

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var text = JniObjects.Find(value)?.Text;
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JniObjects.Release(value);
            return text;
        }

        public static void DeleteLocalRef(IntPtr jobject)
        {
            JniObjects.Release(jobject);
        }

        public static void DeleteGlobalRef(IntPtr jobject)
        {
            JniObjects.Release(jobject);
        }

        /// <summary>
        /// Gives back the same handle, where JNI makes a separate global reference.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject)
        {
            return jobject;
        }

        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            return JniObjects.ClassOf(JniObjects.Get(jobject).Class).Handle;
        }

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            return JniObjects.Get(obj).Class == JniObjects.Get(clazz).Text;
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            return JniObjects.Get(jobject).Class.Replace('/', '.');
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value?.Handle ?? IntPtr.Zero;
        }

        /// <summary>
        /// Ignores kls and numbers every call anew from 1, so asking twice for one method gives two
        /// ids, where JNI gives the same id each time.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            lock (methods)
            {
                methods.Add(name + "." + signature);
                return new IntPtr(methods.Count);
            }
        }

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod)
        {
            return (IntPtr)Call(jobject, jmethod, null);
        }

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return (bool)Call(jobject, jmethod, parms);
        }

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod)
        {
            return (int)Call(jobject, jmethod, null);
        }

        static object Call(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            string id;
            lock (methods)
                id = methods[(int)jmethod - 1];
            var target = JniObjects.Get(jobject);
            return JniCalls.Invoke(target, target.Class, id, (JniArgumentValue*)parms);
        }
    }
}
