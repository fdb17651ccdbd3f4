/*
 * Exposes a Java annotation type to .NET. An abstract holder carries the annotation's two string
 * constants, and an obsolete alias derives from it. An invoker class wraps a Java instance of the
 * annotation and forwards annotationType, equals, hashCode and toString to Java through JNI. A
 * .NET attribute mirrors the annotation. The invoker takes a global reference to the object's Java
 * class in its constructor, looks up each method ID lazily from that class on first call, and
 * releases the reference in Dispose. The static n_ methods turn a JNI call on a Java object into a
 * call on its managed IFeatureFlag peer.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Lang.Annotation;

namespace IO.Intercom.Android.Identity
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.android.sdk.identity']/interface[@name='FeatureFlag']"
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/identity/FeatureFlag", DoNotGenerateAcw=true)]
	public abstract class FeatureFlag: global::Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.identity']/interface[@name='FeatureFlag']/field[@name='DISABLE_ERROR_REPORTING']"
		[global::Android.Runtime.Register ("DISABLE_ERROR_REPORTING")]
		public const string DisableErrorReporting = "disable-error-reporting";
		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.identity']/interface[@name='FeatureFlag']/field[@name='IMAGE_ANNOTATION']"
		[global::Android.Runtime.Register ("IMAGE_ANNOTATION")]
		public const string ImageAnnotation = "image-annotation";

		/// <summary>
		/// An internal constructor stops code outside this assembly from deriving from the class,
		/// so the members are meant to be read as constants through the type name.
		/// </summary>
		internal FeatureFlag ()
		{
		}
	}

	/// <summary>
	/// Obsolete with its error flag set to true, so any reference to this alias fails to compile,
	/// while it still registers against the same Java type as FeatureFlag.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/identity/FeatureFlag", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'FeatureFlag' type. This type will be removed in a future release.", true)]
	public abstract class FeatureFlagConsts : global::IO.Intercom.Android.Identity.FeatureFlag {

		/// <summary>
		/// A private constructor leaves the alias with no way to be instantiated or derived from.
		/// </summary>
		private FeatureFlagConsts ()
		{
		}
	}

	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/identity/FeatureFlag", DoNotGenerateAcw=true)]
	internal class IFeatureFlagInvoker : global::Java.Lang.Object, global::IO.Intercom.Android.Identity.IFeatureFlag {
		/// <summary>
		/// One peer-member table per type, shared by every invoker instance; java_class_ref and
		/// ThresholdType both read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/identity/FeatureFlag", typeof (IFeatureFlagInvoker));

		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// A per-instance global reference to the runtime class of the wrapped object, used for
		/// every GetMethodID lookup; it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass => class_ref;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Returns the existing managed wrapper for the handle, or a new one, typed as
		/// IFeatureFlag; transfer decides whether the wrapper takes ownership of the reference.
		/// </summary>
		public static new global::IO.Intercom.Android.Identity.IFeatureFlag? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.IFeatureFlag> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor because it is evaluated in the base-call argument list,
		/// so a handle that is not a FeatureFlag instance never becomes a wrapper; the exception
		/// message names both the actual and the expected Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.identity.FeatureFlag"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check plus zeroing makes a second Dispose skip DeleteGlobalRef, so the same
			// global reference is never freed twice; base.Dispose then releases the object handle
			// itself.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFeatureFlagInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global reference for later method lookups and the
			// local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_annotationType;
#pragma warning disable 0169
		/// <summary>
		/// Creates the JNI callback delegate on first request and caches it in the static field, so
		/// every later request returns the same delegate.
		/// </summary>
		static Delegate GetAnnotationTypeHandler ()
		{
			if (cb_annotationType == null)
				cb_annotationType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AnnotationType);
			return cb_annotationType;
		}

		static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the Java this to its managed peer without taking ownership, and
			// ToLocalJniHandle hands Java a local reference to the returned Class.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.IFeatureFlag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AnnotationType ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance rather than statically, because it is looked up from the
		/// per-instance class_ref.
		/// </summary>
		IntPtr id_annotationType;
		public unsafe global::Java.Lang.Class AnnotationType ()
		{
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			// TransferLocalRef gives the returned Class wrapper ownership of the local reference
			// that the call produced.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_annotationType), JniHandleOwnership.TransferLocalRef)!;
		}
#pragma warning disable 0169
		static Delegate cb_equals_Ljava_lang_Object_;
		static Delegate GetEquals_Ljava_lang_Object_Handler ()
		{
			if (cb_equals_Ljava_lang_Object_ == null)
				cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Equals_Ljava_lang_Object_);
			return cb_equals_Ljava_lang_Object_;
		}

		static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
		{
			// Both the receiver and the argument are borrowed with DoNotTransfer, so Java keeps
			// ownership of the references it passed in.
			global::IO.Intercom.Android.Identity.IFeatureFlag __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.IFeatureFlag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
			return __this.Equals (obj);
		}
#pragma warning restore 0169

		IntPtr id_equals_Ljava_lang_Object_;
		public unsafe bool Equals (global::Java.Lang.Object? obj)
		{
			if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
				id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
			// A one-slot stack buffer holds the single argument for the JNI boolean call, which
			// avoids a heap allocation for each comparison.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (obj);
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_equals_Ljava_lang_Object_, __args);
		}

		static Delegate cb_hashCode;
#pragma warning disable 0169
		static Delegate GetGetHashCodeHandler ()
		{
			if (cb_hashCode == null)
				cb_hashCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHashCode);
			return cb_hashCode;
		}

		static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.IFeatureFlag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetHashCode ();
		}
#pragma warning restore 0169

		IntPtr id_hashCode;
		/// <summary>
		/// Looks up hashCode with the int-returning signature on first use, then calls it on the
		/// wrapped Java object.
		/// </summary>
		public unsafe int GetHashCode ()
		{
			if (id_hashCode == IntPtr.Zero)
				id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_hashCode);
		}

		static Delegate cb_toString;
#pragma warning disable 0169
		static Delegate GetToStringHandler ()
		{
			if (cb_toString == null)
				cb_toString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToString);
			return cb_toString;
		}

		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			// NewString creates a fresh Java string from the managed result and returns it to the
			// Java caller.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.IFeatureFlag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ToString ());
		}
#pragma warning restore 0169

		IntPtr id_toString;
		public unsafe string ToString ()
		{
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			// GetString converts the Java string and, through TransferLocalRef, frees the local
			// reference the call returned.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_toString), JniHandleOwnership.TransferLocalRef);
		}
	}
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.android.sdk.identity']/interface[@name='FeatureFlag']"
	[global::Android.Runtime.Annotation ("io.intercom.android.sdk.identity.FeatureFlag")]
	public class FeatureFlagAttribute : global::System.Attribute {

		/// <summary>
		/// The Annotation attribute on this class links it to the Java annotation's fully qualified
		/// name; the attribute has no members of its own.
		/// </summary>
		public FeatureFlagAttribute ()
		{
		}
	}
}
