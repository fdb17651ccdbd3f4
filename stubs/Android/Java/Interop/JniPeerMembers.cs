// Stand-in for Java.Interop's JniPeerMembers (with JniType): how a binding reaches its Java class's
// constructors, methods and static fields. Calls go to the stand-in's JniCalls; static ones act on
// the class's own object in the handle table.
using System;
using Android.Runtime;

namespace Java.Interop
{
    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniStaticFields StaticFields { get; }

        public sealed unsafe class JniInstanceMethods
        {
            readonly JniPeerMembers members;

            internal JniInstanceMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                return new JniObjectReference(JniCalls.Construct(members.JniPeerTypeName, constructorSignature, parameters).Handle);
            }

            // The peer is bound by SetHandle before this; nothing is left to do.
            public void FinishCreateInstance(string constructorSignature, IJavaObject self, JniArgumentValue* parameters)
            {
            }

            public void InvokeVirtualVoidMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters)
            {
                Invoke(encodedMember, self, parameters);
            }

            /// <summary>
            /// Nonvirtual calls here dispatch the same way as virtual ones, on the object's own
            /// Java class (target.Class). The real JniPeerMembers calls the method of the declaring
            /// Java class without virtual dispatch, so an override in a Java subclass is skipped.
            /// </summary>
            public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters)
            {
                Invoke(encodedMember, self, parameters);
            }

            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters)
            {
                return (bool)Invoke(encodedMember, self, parameters);
            }

            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters)
            {
                return new JniObjectReference((IntPtr)Invoke(encodedMember, self, parameters));
            }

            public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters)
            {
                return new JniObjectReference((IntPtr)Invoke(encodedMember, self, parameters));
            }

            static object Invoke(string encodedMember, IJavaObject self, JniArgumentValue* parameters)
            {
                var target = JniObjects.Get(self.Handle);
                return JniCalls.Invoke(target, target.Class, encodedMember, parameters);
            }
        }

        public sealed unsafe class JniStaticMethods
        {
            readonly JniPeerMembers members;

            internal JniStaticMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters)
            {
                Invoke(encodedMember, parameters);
            }

            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
            {
                return new JniObjectReference((IntPtr)Invoke(encodedMember, parameters));
            }

            object Invoke(string encodedMember, JniArgumentValue* parameters)
            {
                var name = members.JniPeerTypeName;
                return JniCalls.Invoke(JniObjects.ClassOf(name), name, encodedMember, parameters);
            }
        }

        public sealed class JniStaticFields
        {
            readonly JniPeerMembers members;

            internal JniStaticFields(JniPeerMembers members)
            {
                this.members = members;
            }

            public JniObjectReference GetObjectValue(string encodedMember)
            {
                return new JniObjectReference((IntPtr)JniCalls.GetField(JniObjects.ClassOf(members.JniPeerTypeName), encodedMember));
            }
        }
    }

    public sealed class JniType
    {
        public JniType(string name)
        {
            Name = name;
            // Any name gets a class object here, even one no Java class has. The real JniType
            // looks the class up through JNI and throws when the class is not found.
            PeerReference = new JniObjectReference(JniObjects.ClassOf(name).Handle);
        }

        public string Name { get; }
        public JniObjectReference PeerReference { get; }
    }
}
