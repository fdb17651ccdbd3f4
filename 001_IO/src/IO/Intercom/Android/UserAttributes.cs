/*
 * Binds io/intercom/android/sdk/UserAttributes and its builder, the only way shown to get a
 * UserAttributes. The Builder's public constructor creates a Java builder. WithName and WithEmail
 * each call the Java setter and wrap the builder Java returns, and Build asks Java for the
 * finished UserAttributes. A chain such as new Builder().WithName(n).WithEmail(e).Build()
 * therefore crosses into Java once per call, each time through the static _members table of the
 * type that declares the method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='UserAttributes']"
	/// <summary>
	/// What Intercom.UpdateUser takes; made with its Builder.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/UserAttributes", DoNotGenerateAcw=true)]
	public class UserAttributes : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/UserAttributes", typeof (UserAttributes));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected UserAttributes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='UserAttributes.Builder']"
		[global::Android.Runtime.Register ("io/intercom/android/sdk/UserAttributes$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {

			/// <summary>
			/// Separate from the outer class's table; it holds the Java class
			/// io/intercom/android/sdk/UserAttributes$Builder and its method lookups.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/UserAttributes$Builder", typeof (Builder));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='UserAttributes.Builder']/constructor[@name='UserAttributes.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";
				// Construction stops if this wrapper is already bound to a Java object, so a
				// second Java object is not created for it.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Creates the Java object with the no-argument constructor. SetHandle then binds
				// it to this wrapper and takes over its local reference, and FinishCreateInstance
				// completes construction, so the three calls must stay in this order.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='UserAttributes.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lio/intercom/android/sdk/UserAttributes;", "")]
			public unsafe global::IO.Intercom.Android.UserAttributes Build ()
			{
				const string __id = "build.()Lio/intercom/android/sdk/UserAttributes;";
				// A virtual call on the Java builder; the UserAttributes wrapper takes over the
				// returned local reference.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.UserAttributes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='UserAttributes.Builder']/method[@name='withEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("withEmail", "(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;", "")]
			public unsafe global::IO.Intercom.Android.UserAttributes.Builder WithEmail (string email)
			{
				const string __id = "withEmail.(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;";
				// The Java copy of email is a local reference, deleted in finally after the call
				// has returned or thrown.
				IntPtr native_email = JNIEnv.NewString (email);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_email);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// Wraps the builder Java returns, which is what lets calls chain; whether it
					// is the same Java object as this one is up to the Java side.
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.UserAttributes.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_email);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk']/class[@name='UserAttributes.Builder']/method[@name='withName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("withName", "(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;", "")]
			public unsafe global::IO.Intercom.Android.UserAttributes.Builder WithName (string name)
			{
				const string __id = "withName.(Ljava/lang/String;)Lio/intercom/android/sdk/UserAttributes$Builder;";
				// Same pattern as WithEmail: copy the string to Java, pass it as the single
				// argument, then delete the local reference.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.UserAttributes.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}
		}
	}
}
