/*
 * Binds the Java class io/intercom/android/sdk/models/Avatar and its nested Builder
 * (Avatar$Builder) as bare wrappers. Each has its own static _members table, the class handle and
 * threshold overrides, and a constructor that wraps an existing Java object. Neither type exposes
 * a public constructor or any Java method, so managed code can only hold and pass along instances
 * that Java hands back.
 */
using System;

namespace IO.Intercom.Android.Models {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Avatar']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/models/Avatar", DoNotGenerateAcw=true)]
	public class Avatar : global::Java.Lang.Object {

		/// <summary>
		/// Keyed by the Avatar class path. Builder keeps a separate table under the $-joined nested
		/// name, which is how JNI names an inner class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/models/Avatar", typeof (Avatar));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected Avatar (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get
			{
				return _members.ManagedPeerType;
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Avatar.Builder']"
		/// <summary>
		/// What User.Builder.WithAvatar takes.
		/// </summary>
		[global::Android.Runtime.Register ("io/intercom/android/sdk/models/Avatar$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {

			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/models/Avatar$Builder", typeof (Builder));
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Internal, so only this assembly's wrapping code can create a Builder wrapper around
			/// a Java handle.
			/// </summary>
			internal Builder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get
				{
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override global::System.Type ThresholdType {
				get
				{
					return _members.ManagedPeerType;
				}
			}
		}
	}
}
