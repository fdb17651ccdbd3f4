/*
 * Exposes a Java company class and its nested builder to managed code through JNI. Each builder
 * method packs its arguments into a stack-allocated JniArgumentValue array, calls the Java method
 * named by its JNI signature through the class's static _members table, and wraps the returned
 * Java reference as a managed peer. Callers construct a Builder, chain With* calls, then call
 * Build to obtain a Company. Strings and maps become temporary JNI local references that are
 * deleted in finally blocks. Boxed numbers and Object arguments pass their existing handle, or a
 * null reference when they are null.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
namespace IO.Intercom.Android {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/Company", DoNotGenerateAcw=true)]
	public class Company : global::Java.Lang.Object {

		/// <summary>
		/// Hides the base class_ref so the returned handle is the JNI class of this Java type,
		/// taken from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Supplies this type's member table, so instance calls made through the base class resolve
		/// against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns this Java class handle and its managed type rather than those of
		/// java.lang.Object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this peer takes ownership of
		/// it or leaves it to the caller.
		/// </summary>
		protected Company (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Keyed by the JNI class name, which must match the Register attribute above for lookups
		/// to find the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Company", typeof (Company));
		[global::Android.Runtime.Register ("io/intercom/android/sdk/Company$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {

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
			/// Lets Java.Lang.Object.GetObject wrap builder references returned from Java calls.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";
				// A handle already set means a Java object backs this peer, so creating another
				// Java object would give it a second one.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Creates the Java object through its no-argument constructor; SetHandle takes
				// ownership of the returned local reference before FinishCreateInstance completes
				// the setup.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			[global::Android.Runtime.Register ("build", "()Lio/intercom/android/sdk/Company;", "")]
			public unsafe global::IO.Intercom.Android.Company Build ()
			{
				const string __id = "build.()Lio/intercom/android/sdk/Company;";
				// With TransferLocalRef, the wrapper takes ownership of the local reference the
				// Java call returns.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Company> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[global::Android.Runtime.Register ("withCompanyId", "(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::IO.Intercom.Android.Company.Builder WithCompanyId (string companyId)
			{
				const string __id = "withCompanyId.(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;";
				// The new Java string is a local reference; the finally block deletes it even if
				// the Java call throws.
				IntPtr native_companyId = JNIEnv.NewString (companyId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_companyId);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// Wraps whatever builder Java returns, so calls can be chained; the result is
					// a managed wrapper around that returned reference.
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Company.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_companyId);
				}
			}

			[global::Android.Runtime.Register ("withCreatedAt", "(Ljava/lang/Long;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::IO.Intercom.Android.Company.Builder WithCreatedAt (global::Java.Lang.Long createdAt)
			{
				const string __id = "withCreatedAt.(Ljava/lang/Long;)Lio/intercom/android/sdk/Company$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Long is sent as a null Java reference; otherwise the existing handle is
				// passed, so no new reference is created or deleted.
				__args [0] = new JniArgumentValue (createdAt == null ? IntPtr.Zero : ((global::Java.Lang.Object) createdAt).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Company.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[global::Android.Runtime.Register ("withCustomAttribute", "(Ljava/lang/String;Ljava/lang/Object;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::IO.Intercom.Android.Company.Builder WithCustomAttribute (string key, global::Java.Lang.Object attribute)
			{
				const string __id = "withCustomAttribute.(Ljava/lang/String;Ljava/lang/Object;)Lio/intercom/android/sdk/Company$Builder;";
				IntPtr native_key = JNIEnv.NewString (key);
				try {
					// Two slots in the order of the Java signature: the key string first, then the
					// value object.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_key);
					// A null attribute becomes a null Java reference rather than throwing in
					// managed code.
					__args [1] = new JniArgumentValue (attribute == null ? IntPtr.Zero : ((global::Java.Lang.Object) attribute).Handle);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Company.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_key);
				}
			}

			[global::Android.Runtime.Register ("withCustomAttributes", "(Ljava/util/Map;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::IO.Intercom.Android.Company.Builder WithCustomAttributes (global::System.Collections.Generic.IDictionary<string, object> attributes)
			{
				const string __id = "withCustomAttributes.(Ljava/util/Map;)Lio/intercom/android/sdk/Company$Builder;";
				// Converts the dictionary into a Java Map local reference, which the finally block
				// deletes after the call.
				IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string, object>.ToLocalJniHandle (attributes);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_attributes);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Company.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_attributes);
				}
			}

			[global::Android.Runtime.Register ("withMonthlySpend", "(Ljava/lang/Integer;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::IO.Intercom.Android.Company.Builder WithMonthlySpend (global::Java.Lang.Integer monthlySpend)
			{
				const string __id = "withMonthlySpend.(Ljava/lang/Integer;)Lio/intercom/android/sdk/Company$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same handling as WithCreatedAt: a null Integer becomes a null reference and a
				// non-null one passes its own handle.
				__args [0] = new JniArgumentValue (monthlySpend == null ? IntPtr.Zero : ((global::Java.Lang.Object) monthlySpend).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Company.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[global::Android.Runtime.Register ("withName", "(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::IO.Intercom.Android.Company.Builder WithName (string name)
			{
				const string __id = "withName.(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;";
				// Same pattern as WithCompanyId: a temporary string reference is passed, then
				// released in finally.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Company.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[global::Android.Runtime.Register ("withPlan", "(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;", "")]
			public unsafe global::IO.Intercom.Android.Company.Builder WithPlan (string plan)
			{
				const string __id = "withPlan.(Ljava/lang/String;)Lio/intercom/android/sdk/Company$Builder;";
				// Same string handling as WithName, here for the plan value.
				IntPtr native_plan = JNIEnv.NewString (plan);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_plan);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Company.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_plan);
				}
			}

			/// <summary>
			/// The builder's own table, keyed by the nested class's "$Builder" JNI name rather than
			/// the outer class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/Company$Builder", typeof (Builder));
		}

	}
}
