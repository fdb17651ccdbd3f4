// Stand-in for Mono.Android's Java.Lang.Object: the managed peer of a Java object. Here a Java
// object is an entry in the stand-in's handle table (Java.Interop.JniObjects), not a real JVM
// object.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object : IJavaObject, IDisposable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        public IntPtr Handle { get; protected set; }

        // A managed subclass made with new gets its Java object at once, of the nearest
        // registered Java class.
        public Object()
        {
            var register = GetType().GetCustomAttribute<RegisterAttribute>(true);
            SetHandle(JniObjects.New(register?.Name ?? "java/lang/Object").Handle, JniHandleOwnership.DoNotTransfer);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            var entry = JniObjects.Find(value);
            if (entry != null)
                entry.Peer = this;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)GetObject(handle, typeof(T));
        }

        // The peer already bound to the handle when it fits; otherwise a new peer of the managed
        // type the registrations map the Java class to, or of the type asked for (its Invoker
        // for an interface or abstract class).
        internal static IJavaObject GetObject(IntPtr handle, Type type)
        {
            var entry = JniObjects.Find(handle);
            if (entry == null)
                return null;
            if (entry.Peer != null && type.IsInstanceOfType(entry.Peer))
                return entry.Peer;
            var mapped = TypeManager.GetJavaToManagedType(entry.Class);
            if (mapped != null && type.IsAssignableFrom(mapped))
                type = mapped;
            if (type.IsInterface || type.IsAbstract)
                type = type.Assembly.GetType(type.FullName + "Invoker", true);
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            return (IJavaObject)Activator.CreateInstance(type, flags, null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
