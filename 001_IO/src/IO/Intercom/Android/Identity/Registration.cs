/*
 * Wraps the Java class io/intercom/android/sdk/identity/Registration so managed code can build
 * one. The static Create asks Java for a new instance. WithUserId calls the Java method on that
 * instance and wraps whatever object Java returns. Both calls go through the one static _members
 * table, which looks up the Java class and each method by its name-and-signature string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Identity {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='Registration']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/identity/Registration", DoNotGenerateAcw=true)]
	public sealed class Registration : global::Java.Lang.Object {

		/// <summary>
		/// Shared by every Registration wrapper; the class path here must match the Java class
		/// exactly, or the first lookup through it fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/identity/Registration", typeof (Registration));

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

		/// <summary>
		/// Wraps a Java Registration, such as the one Create or WithUserId hands back.
		/// </summary>
		internal Registration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='Registration']/method[@name='create' and count(parameter)=0]"
		[Register ("create", "()Lio/intercom/android/sdk/identity/Registration;", "")]
		public static unsafe global::IO.Intercom.Android.Identity.Registration Create ()
		{
			// The Java method name joined to its JNI descriptor: no arguments, returns a
			// Registration.
			const string __id = "create.()Lio/intercom/android/sdk/identity/Registration;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.Registration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.identity']/class[@name='Registration']/method[@name='withUserId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("withUserId", "(Ljava/lang/String;)Lio/intercom/android/sdk/identity/Registration;", "")]
		public unsafe global::IO.Intercom.Android.Identity.Registration WithUserId (string userId)
		{
			const string __id = "withUserId.(Ljava/lang/String;)Lio/intercom/android/sdk/identity/Registration;";
			// NewString makes a JNI local reference to a Java copy of userId. The finally block
			// deletes it whether the call returns or throws, because local references are a
			// limited per-frame resource.
			IntPtr native_userId = JNIEnv.NewString (userId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userId);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.Registration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
			}
		}
	}
}
