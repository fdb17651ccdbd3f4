/*
 * Wraps a Java identity object so managed code can read its identifiers, query its registration
 * state, register users and trigger resets. Each public member sends its call across JNI through
 * the shared `_members` table, using a constant "name.signature" key to find the Java method.
 * Calls from Java come in through the static `Get...Handler` methods. Each one lazily builds and
 * caches a delegate to an `n_` method, which finds the managed peer from the JNI handle, converts
 * the arguments, calls the virtual member and converts the result back. Strings and maps cross as
 * JNI local references whose ownership is passed on or released at each step. `_members` and every
 * `cb_` field are static, so all instances share them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Identity {
	/// <summary>
	/// Binds this class to the Java type by its JNI name. `DoNotGenerateAcw` is true, so no Android
	/// Callable Wrapper is made for this class: the Java class is already there. Managed subclasses
	/// still get their own wrappers.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/identity/UserIdentity", DoNotGenerateAcw=true)]
	public class UserIdentity : global::Java.Lang.Object {
		/// <summary>
		/// Each `cb_` field caches the delegate that its `Get...Handler` method builds. It stays
		/// null until the runtime first asks for that handler, and from then on is reused for all
		/// instances.
		/// </summary>
		static Delegate cb_getAnonymousId;
		
		static Delegate cb_getEmail;
		
		static Delegate cb_getEncryptedUserId;
		
		static Delegate cb_getFingerprint;
		
		static Delegate cb_hasIntercomId;
		
		static Delegate cb_getHmac;
		
		static Delegate cb_getIntercomId;
		
		static Delegate cb_isIdentified;
		
		static Delegate cb_isSoftReset;
		
		static Delegate cb_isUnidentified;
		
		static Delegate cb_getSoftUserIdentityHmac;
		
		static Delegate cb_getUserId;
		
		/// <summary>
		/// The suffix on this and similar names encodes the JNI parameter type. It keeps the cached
		/// delegate apart from any other method with the same Java name.
		/// </summary>
		static Delegate cb_canRegisterIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_;
		
		static Delegate cb_canRegisterUnidentifiedUser;
		
		static Delegate cb_hardReset;
		
		static Delegate cb_identityExists;
		
		static Delegate cb_isSameUser_Lio_intercom_android_sdk_identity_Registration_;
		
		static Delegate cb_registerIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_;
		
		static Delegate cb_registerUnidentifiedUser;
		
		static Delegate cb_registrationHasAttributes_Lio_intercom_android_sdk_identity_Registration_;
		
		static Delegate cb_setUserHash_Ljava_lang_String_;
		
		static Delegate cb_softReset;
		
		static Delegate cb_softRestart;
		
		static Delegate cb_softUserIdentityHmacDiffers_Ljava_lang_String_;
		
		static Delegate cb_toMap;
		
		static Delegate cb_update_Lio_intercom_android_sdk_models_User_;

		/// <summary>
		/// Finds the Java class by JNI name and caches method IDs under the "name.signature" keys
		/// that each member passes. It is built once per process and shared by every instance and
		/// handler.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/identity/UserIdentity", typeof (UserIdentity));

		/// <summary>
		/// Gives other binding types the class handle held by `_members`, so they can use this Java
		/// class without looking it up again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base `Java.Lang.Object` machinery at this class's member table, so inherited
		/// operations resolve against the bound Java type and not `java/lang/Object`.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Along with `ThresholdType`, tells the runtime where this binding's own Java type sits in
		/// the hierarchy. Dispatch is then judged against this class and not a base class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// `InvokeVirtual...` calls compare the instance's runtime type with this managed type.
		/// When they differ, as with a managed subclass, the method is called non-virtually. This
		/// stops a subclass override that calls its base from going back through Java into itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. `transfer` says whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected UserIdentity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The `.ctor` registration lets Java construct managed subclasses through this `Context`
		/// constructor signature.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe UserIdentity (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature: takes an `android.content.Context` and returns void. It keys the
			// constructor lookup in both create calls below.
			const string __id = "(Landroid/content/Context;)V";

			// A handle is already set when the runtime builds this managed peer for a Java object
			// that exists already. Creating a second Java instance then would leave the first
			// unbound, so the constructor stops here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// One argument slot on the stack, alive only for this call. A null `context` goes in
			// as `IntPtr.Zero`, which Java sees as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// Passes the runtime type, so a managed subclass gets an instance of its own Java
			// wrapper class and not the base class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The new local reference becomes this wrapper's handle and is owned by it from here
			// on. This has to happen before `FinishCreateInstance`, which works on `this`.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction now that the handle is bound. The same `__id` and `__args`
			// must be passed as in `StartCreateInstance`.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Only the connector string in the `AnonymousId` registration names this method, so no C#
		/// code calls it. `CreateDelegate` wraps `n_GetAnonymousId` so exceptions are dealt with at
		/// the native boundary.
		/// </summary>
		static Delegate GetGetAnonymousIdHandler ()
		{
			if (cb_getAnonymousId == null)
				cb_getAnonymousId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAnonymousId);
			return cb_getAnonymousId;
		}

		/// <summary>
		/// Runs when Java calls `getAnonymousId` on an object whose managed type overrides
		/// `AnonymousId`. The `this` reference belongs to the Java caller, so `DoNotTransfer` is
		/// used. `NewString` returns a fresh local reference, which Java takes as the return value.
		/// </summary>
		static IntPtr n_GetAnonymousId (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AnonymousId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java getter and turns the returned `java.lang.String` into a managed string.
		/// `TransferLocalRef` makes `GetString` release the local reference once read. A Java null
		/// comes back as null.
		/// </summary>
		public virtual unsafe global::System.String AnonymousId {
			[global::Android.Runtime.RegisterAttribute ("getAnonymousId", "()Ljava/lang/String;", "GetGetAnonymousIdHandler")]
			get {
				// Key format is the Java method name, a dot, then its JNI signature. `_members`
				// uses it to find and cache the method ID on first use.
				const string __id = "getAnonymousId.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `getEmail`. Like the others, the first call stores the delegate in
		/// `cb_getEmail` and later calls return it.
		/// </summary>
		static Delegate GetGetEmailHandler ()
		{
			if (cb_getEmail == null)
				cb_getEmail = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEmail);
			return cb_getEmail;
		}

		/// <summary>
		/// Reads the override through the managed peer and returns it to Java as a new local string
		/// reference.
		/// </summary>
		static IntPtr n_GetEmail (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Email);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read makes a JNI call and builds a new managed string. Callers that need the value
		/// often should keep it in a local variable.
		/// </summary>
		public virtual unsafe global::System.String Email {
			[global::Android.Runtime.RegisterAttribute ("getEmail", "()Ljava/lang/String;", "GetGetEmailHandler")]
			get {
				const string __id = "getEmail.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `getEncryptedUserId`, used only when Java dispatches to a managed override.
		/// </summary>
		static Delegate GetGetEncryptedUserIdHandler ()
		{
			if (cb_getEncryptedUserId == null)
				cb_getEncryptedUserId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEncryptedUserId);
			return cb_getEncryptedUserId;
		}

		static IntPtr n_GetEncryptedUserId (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.EncryptedUserId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns whatever the Java getter gives back. A Java null comes through as a null managed
		/// string.
		/// </summary>
		public virtual unsafe global::System.String EncryptedUserId {
			[global::Android.Runtime.RegisterAttribute ("getEncryptedUserId", "()Ljava/lang/String;", "GetGetEncryptedUserIdHandler")]
			get {
				const string __id = "getEncryptedUserId.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `getFingerprint`, cached in `cb_getFingerprint` after first use.
		/// </summary>
		static Delegate GetGetFingerprintHandler ()
		{
			if (cb_getFingerprint == null)
				cb_getFingerprint = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFingerprint);
			return cb_getFingerprint;
		}

		static IntPtr n_GetFingerprint (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Fingerprint);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java value on each access and keeps nothing on the managed side.
		/// </summary>
		public virtual unsafe global::System.String Fingerprint {
			[global::Android.Runtime.RegisterAttribute ("getFingerprint", "()Ljava/lang/String;", "GetGetFingerprintHandler")]
			get {
				const string __id = "getFingerprint.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate type ends in `bool` because the Java method returns a primitive boolean, so
		/// no reference is involved.
		/// </summary>
		static Delegate GetHasIntercomIdHandler ()
		{
			if (cb_hasIntercomId == null)
				cb_hasIntercomId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasIntercomId);
			return cb_hasIntercomId;
		}

		/// <summary>
		/// Hands the override's bool straight back to Java. No local reference is made or freed.
		/// </summary>
		static bool n_HasIntercomId (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasIntercomId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Primitive result: `InvokeVirtualBooleanMethod` returns the value directly, so there is
		/// no handle to release.
		/// </summary>
		public virtual unsafe bool HasIntercomId {
			[global::Android.Runtime.RegisterAttribute ("hasIntercomId", "()Z", "GetHasIntercomIdHandler")]
			get {
				const string __id = "hasIntercomId.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `getHmac`. Same lazy caching as the others.
		/// </summary>
		static Delegate GetGetHmacHandler ()
		{
			if (cb_getHmac == null)
				cb_getHmac = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHmac);
			return cb_getHmac;
		}

		static IntPtr n_GetHmac (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Hmac);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java value and turns it into a managed string. The local reference is released
		/// by `TransferLocalRef`.
		/// </summary>
		public virtual unsafe global::System.String Hmac {
			[global::Android.Runtime.RegisterAttribute ("getHmac", "()Ljava/lang/String;", "GetGetHmacHandler")]
			get {
				const string __id = "getHmac.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `getIntercomId`, built on first request.
		/// </summary>
		static Delegate GetGetIntercomIdHandler ()
		{
			if (cb_getIntercomId == null)
				cb_getIntercomId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIntercomId);
			return cb_getIntercomId;
		}

		static IntPtr n_GetIntercomId (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.IntercomId);
		}
#pragma warning restore 0169

		/// <summary>
		/// `HasIntercomId` is a separate Java call, so it can be checked before reading this value.
		/// </summary>
		public virtual unsafe global::System.String IntercomId {
			[global::Android.Runtime.RegisterAttribute ("getIntercomId", "()Ljava/lang/String;", "GetGetIntercomIdHandler")]
			get {
				const string __id = "getIntercomId.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `isIdentified`. Returns a primitive, so the delegate type ends in `bool`.
		/// </summary>
		static Delegate GetIsIdentifiedHandler ()
		{
			if (cb_isIdentified == null)
				cb_isIdentified = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsIdentified);
			return cb_isIdentified;
		}

		static bool n_IsIdentified (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsIdentified;
		}
#pragma warning restore 0169

		/// <summary>
		/// `IsIdentified` and `IsUnidentified` are two separate Java calls. Nothing here ties their
		/// results together.
		/// </summary>
		public virtual unsafe bool IsIdentified {
			[global::Android.Runtime.RegisterAttribute ("isIdentified", "()Z", "GetIsIdentifiedHandler")]
			get {
				const string __id = "isIdentified.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `isSoftReset`, cached in `cb_isSoftReset`.
		/// </summary>
		static Delegate GetIsSoftResetHandler ()
		{
			if (cb_isSoftReset == null)
				cb_isSoftReset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSoftReset);
			return cb_isSoftReset;
		}

		static bool n_IsSoftReset (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSoftReset;
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java object each time. The value can change after `SoftReset` or `SoftRestart`
		/// are called.
		/// </summary>
		public virtual unsafe bool IsSoftReset {
			[global::Android.Runtime.RegisterAttribute ("isSoftReset", "()Z", "GetIsSoftResetHandler")]
			get {
				const string __id = "isSoftReset.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `isUnidentified`.
		/// </summary>
		static Delegate GetIsUnidentifiedHandler ()
		{
			if (cb_isUnidentified == null)
				cb_isUnidentified = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUnidentified);
			return cb_isUnidentified;
		}

		static bool n_IsUnidentified (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsUnidentified;
		}
#pragma warning restore 0169

		/// <summary>
		/// A separate Java query, not the negation of `IsIdentified` done in managed code.
		/// </summary>
		public virtual unsafe bool IsUnidentified {
			[global::Android.Runtime.RegisterAttribute ("isUnidentified", "()Z", "GetIsUnidentifiedHandler")]
			get {
				const string __id = "isUnidentified.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `getSoftUserIdentityHmac`.
		/// </summary>
		static Delegate GetGetSoftUserIdentityHmacHandler ()
		{
			if (cb_getSoftUserIdentityHmac == null)
				cb_getSoftUserIdentityHmac = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSoftUserIdentityHmac);
			return cb_getSoftUserIdentityHmac;
		}

		static IntPtr n_GetSoftUserIdentityHmac (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SoftUserIdentityHmac);
		}
#pragma warning restore 0169

		/// <summary>
		/// A string getter. It crosses JNI the same way as the other string properties.
		/// </summary>
		public virtual unsafe global::System.String SoftUserIdentityHmac {
			[global::Android.Runtime.RegisterAttribute ("getSoftUserIdentityHmac", "()Ljava/lang/String;", "GetGetSoftUserIdentityHmacHandler")]
			get {
				const string __id = "getSoftUserIdentityHmac.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `getUserId`.
		/// </summary>
		static Delegate GetGetUserIdHandler ()
		{
			if (cb_getUserId == null)
				cb_getUserId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserId);
			return cb_getUserId;
		}

		static IntPtr n_GetUserId (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.UserId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java value on every access. A Java null comes back as null.
		/// </summary>
		public virtual unsafe global::System.String UserId {
			[global::Android.Runtime.RegisterAttribute ("getUserId", "()Ljava/lang/String;", "GetGetUserIdHandler")]
			get {
				const string __id = "getUserId.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate takes a third `IntPtr` for the `Registration` argument and returns `bool`.
		/// </summary>
		static Delegate GetCanRegisterIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_Handler ()
		{
			if (cb_canRegisterIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_ == null)
				cb_canRegisterIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CanRegisterIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_);
			return cb_canRegisterIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_;
		}

		/// <summary>
		/// `native_registration` belongs to the Java caller, so `DoNotTransfer` is used. A Java
		/// null comes through as a null `registration` passed to the override.
		/// </summary>
		static bool n_CanRegisterIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_registration)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Identity.Registration registration = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.Registration> (native_registration, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CanRegisterIdentifiedUser (registration);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// A null `registration` goes to Java as null. What the Java side does with it is up to
		/// that class.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("canRegisterIdentifiedUser", "(Lio/intercom/android/sdk/identity/Registration;)Z", "GetCanRegisterIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_Handler")]
		public virtual unsafe bool CanRegisterIdentifiedUser (global::IO.Intercom.Android.Identity.Registration registration)
		{
			const string __id = "canRegisterIdentifiedUser.(Lio/intercom/android/sdk/identity/Registration;)Z";
			// The slot holds only the handle, so `registration` has to stay alive until the call
			// returns. The local variable keeps it alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((registration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) registration).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `canRegisterUnidentifiedUser`. It takes no arguments beyond the environment
		/// and `this`.
		/// </summary>
		static Delegate GetCanRegisterUnidentifiedUserHandler ()
		{
			if (cb_canRegisterUnidentifiedUser == null)
				cb_canRegisterUnidentifiedUser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CanRegisterUnidentifiedUser);
			return cb_canRegisterUnidentifiedUser;
		}

		/// <summary>
		/// Passes the override's answer straight back to Java as a primitive.
		/// </summary>
		static bool n_CanRegisterUnidentifiedUser (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CanRegisterUnidentifiedUser ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes no arguments, so `null` is passed in place of an argument array.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("canRegisterUnidentifiedUser", "()Z", "GetCanRegisterUnidentifiedUserHandler")]
		public virtual unsafe bool CanRegisterUnidentifiedUser ()
		{
			const string __id = "canRegisterUnidentifiedUser.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// `HardReset` returns void, so an `Action` delegate is used in place of a `Func`.
		/// </summary>
		static Delegate GetHardResetHandler ()
		{
			if (cb_hardReset == null)
				cb_hardReset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HardReset);
			return cb_hardReset;
		}

		/// <summary>
		/// Calls the managed override. There is no return value to convert.
		/// </summary>
		static void n_HardReset (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HardReset ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java object to perform its hard reset. Any state it clears lives on the Java
		/// side, because this wrapper keeps no copy.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("hardReset", "()V", "GetHardResetHandler")]
		public virtual unsafe void HardReset ()
		{
			const string __id = "hardReset.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `identityExists`.
		/// </summary>
		static Delegate GetIdentityExistsHandler ()
		{
			if (cb_identityExists == null)
				cb_identityExists = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IdentityExists);
			return cb_identityExists;
		}

		static bool n_IdentityExists (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IdentityExists ();
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks Java each time and caches nothing here.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("identityExists", "()Z", "GetIdentityExistsHandler")]
		public virtual unsafe bool IdentityExists ()
		{
			const string __id = "identityExists.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `isSameUser`, keyed by its `Registration` parameter type.
		/// </summary>
		static Delegate GetIsSameUser_Lio_intercom_android_sdk_identity_Registration_Handler ()
		{
			if (cb_isSameUser_Lio_intercom_android_sdk_identity_Registration_ == null)
				cb_isSameUser_Lio_intercom_android_sdk_identity_Registration_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsSameUser_Lio_intercom_android_sdk_identity_Registration_);
			return cb_isSameUser_Lio_intercom_android_sdk_identity_Registration_;
		}

		/// <summary>
		/// Turns both the receiver and the `Registration` handle into managed peers before calling
		/// the override. Neither reference is taken over.
		/// </summary>
		static bool n_IsSameUser_Lio_intercom_android_sdk_identity_Registration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userRegistration)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Identity.Registration userRegistration = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.Registration> (native_userRegistration, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsSameUser (userRegistration);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Compares the Java object's current identity with `userRegistration`. A null argument
		/// reaches Java as null.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("isSameUser", "(Lio/intercom/android/sdk/identity/Registration;)Z", "GetIsSameUser_Lio_intercom_android_sdk_identity_Registration_Handler")]
		public virtual unsafe bool IsSameUser (global::IO.Intercom.Android.Identity.Registration userRegistration)
		{
			const string __id = "isSameUser.(Lio/intercom/android/sdk/identity/Registration;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((userRegistration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userRegistration).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Void method with one object argument, hence `Action&lt;IntPtr, IntPtr, IntPtr&gt;`.
		/// </summary>
		static Delegate GetRegisterIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_Handler ()
		{
			if (cb_registerIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_ == null)
				cb_registerIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_);
			return cb_registerIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_;
		}

		/// <summary>
		/// Calls the managed override with the peer for the given `Registration`, or with null if
		/// Java passed null.
		/// </summary>
		static void n_RegisterIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_registration)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Identity.Registration registration = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.Registration> (native_registration, JniHandleOwnership.DoNotTransfer);
			__this.RegisterIdentifiedUser (registration);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the registration handle to Java. The managed `Registration` object keeps owning
		/// its reference.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("registerIdentifiedUser", "(Lio/intercom/android/sdk/identity/Registration;)V", "GetRegisterIdentifiedUser_Lio_intercom_android_sdk_identity_Registration_Handler")]
		public virtual unsafe void RegisterIdentifiedUser (global::IO.Intercom.Android.Identity.Registration registration)
		{
			const string __id = "registerIdentifiedUser.(Lio/intercom/android/sdk/identity/Registration;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((registration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) registration).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `registerUnidentifiedUser`.
		/// </summary>
		static Delegate GetRegisterUnidentifiedUserHandler ()
		{
			if (cb_registerUnidentifiedUser == null)
				cb_registerUnidentifiedUser = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RegisterUnidentifiedUser);
			return cb_registerUnidentifiedUser;
		}

		/// <summary>
		/// Calls the override. There is nothing to convert.
		/// </summary>
		static void n_RegisterUnidentifiedUser (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RegisterUnidentifiedUser ();
		}
#pragma warning restore 0169

		/// <summary>
		/// No arguments, so `null` is passed as the argument pointer.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("registerUnidentifiedUser", "()V", "GetRegisterUnidentifiedUserHandler")]
		public virtual unsafe void RegisterUnidentifiedUser ()
		{
			const string __id = "registerUnidentifiedUser.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `registrationHasAttributes`.
		/// </summary>
		static Delegate GetRegistrationHasAttributes_Lio_intercom_android_sdk_identity_Registration_Handler ()
		{
			if (cb_registrationHasAttributes_Lio_intercom_android_sdk_identity_Registration_ == null)
				cb_registrationHasAttributes_Lio_intercom_android_sdk_identity_Registration_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RegistrationHasAttributes_Lio_intercom_android_sdk_identity_Registration_);
			return cb_registrationHasAttributes_Lio_intercom_android_sdk_identity_Registration_;
		}

		/// <summary>
		/// The Java caller owns the argument reference, so it is wrapped with `DoNotTransfer` and
		/// not released here.
		/// </summary>
		static bool n_RegistrationHasAttributes_Lio_intercom_android_sdk_identity_Registration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userRegistration)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Identity.Registration userRegistration = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.Registration> (native_userRegistration, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RegistrationHasAttributes (userRegistration);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// A null `userRegistration` is sent as `IntPtr.Zero`, which Java sees as null.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("registrationHasAttributes", "(Lio/intercom/android/sdk/identity/Registration;)Z", "GetRegistrationHasAttributes_Lio_intercom_android_sdk_identity_Registration_Handler")]
		public virtual unsafe bool RegistrationHasAttributes (global::IO.Intercom.Android.Identity.Registration userRegistration)
		{
			const string __id = "registrationHasAttributes.(Lio/intercom/android/sdk/identity/Registration;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((userRegistration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userRegistration).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `setUserHash`. Its one parameter is a `java.lang.String`.
		/// </summary>
		static Delegate GetSetUserHash_Ljava_lang_String_Handler ()
		{
			if (cb_setUserHash_Ljava_lang_String_ == null)
				cb_setUserHash_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserHash_Ljava_lang_String_);
			return cb_setUserHash_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming `jstring` belongs to the Java caller.
		/// </summary>
		static void n_SetUserHash_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hmac)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `DoNotTransfer` copies the text into a managed string and leaves the caller's
			// reference alone.
			string hmac = JNIEnv.GetString (native_hmac, JniHandleOwnership.DoNotTransfer);
			__this.SetUserHash (hmac);
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike object arguments, a string has to be turned into a new Java string before the
		/// call.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("setUserHash", "(Ljava/lang/String;)V", "GetSetUserHash_Ljava_lang_String_Handler")]
		public virtual unsafe void SetUserHash (string hmac)
		{
			const string __id = "setUserHash.(Ljava/lang/String;)V";
			// This makes a local reference owned by this method. `NewString` of a null `hmac`
			// gives `IntPtr.Zero`, so Java receives null.
			IntPtr native_hmac = JNIEnv.NewString (hmac);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_hmac);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the local reference even if the Java method throws. Without this, repeated
				// calls on a thread that does not go back to Java would keep filling the JNI local
				// reference table.
				JNIEnv.DeleteLocalRef (native_hmac);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `softReset`.
		/// </summary>
		static Delegate GetSoftResetHandler ()
		{
			if (cb_softReset == null)
				cb_softReset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SoftReset);
			return cb_softReset;
		}

		/// <summary>
		/// Calls the managed override of `SoftReset`.
		/// </summary>
		static void n_SoftReset (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SoftReset ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Void call with no arguments. Its effect shows up through `IsSoftReset` and the identity
		/// getters.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("softReset", "()V", "GetSoftResetHandler")]
		public virtual unsafe void SoftReset ()
		{
			const string __id = "softReset.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `softRestart`.
		/// </summary>
		static Delegate GetSoftRestartHandler ()
		{
			if (cb_softRestart == null)
				cb_softRestart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SoftRestart);
			return cb_softRestart;
		}

		/// <summary>
		/// Calls the managed override of `SoftRestart`.
		/// </summary>
		static void n_SoftRestart (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SoftRestart ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Void call with no arguments into the Java `softRestart`.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("softRestart", "()V", "GetSoftRestartHandler")]
		public virtual unsafe void SoftRestart ()
		{
			const string __id = "softRestart.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `softUserIdentityHmacDiffers`. It takes one string and returns a boolean.
		/// </summary>
		static Delegate GetSoftUserIdentityHmacDiffers_Ljava_lang_String_Handler ()
		{
			if (cb_softUserIdentityHmacDiffers_Ljava_lang_String_ == null)
				cb_softUserIdentityHmacDiffers_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SoftUserIdentityHmacDiffers_Ljava_lang_String_);
			return cb_softUserIdentityHmacDiffers_Ljava_lang_String_;
		}

		/// <summary>
		/// Turns the caller's `jstring` into a managed string without taking over the reference,
		/// then returns the override's bool.
		/// </summary>
		static bool n_SoftUserIdentityHmacDiffers_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hmac)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string hmac = JNIEnv.GetString (native_hmac, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SoftUserIdentityHmacDiffers (hmac);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same string lifetime as `SetUserHash`: create, pass, then delete in `finally`.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("softUserIdentityHmacDiffers", "(Ljava/lang/String;)Z", "GetSoftUserIdentityHmacDiffers_Ljava_lang_String_Handler")]
		public virtual unsafe bool SoftUserIdentityHmacDiffers (string hmac)
		{
			const string __id = "softUserIdentityHmacDiffers.(Ljava/lang/String;)Z";
			IntPtr native_hmac = JNIEnv.NewString (hmac);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_hmac);
				// The result is stored before returning. `finally` still runs after the return and
				// frees `native_hmac`.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_hmac);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `toMap`. Returns an object reference, so the delegate type ends in `IntPtr`.
		/// </summary>
		static Delegate GetToMapHandler ()
		{
			if (cb_toMap == null)
				cb_toMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToMap);
			return cb_toMap;
		}

		/// <summary>
		/// Turns the dictionary returned by the override into a local Java `Map` reference, which
		/// the Java caller then owns.
		/// </summary>
		static IntPtr n_ToMap (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.ToMap ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns Java's `Map` as an `IDictionary` of string keys and `Java.Lang.Object` values.
		/// Each call makes a new JNI round trip.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("toMap", "()Ljava/util/Map;", "GetToMapHandler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> ToMap ()
		{
			const string __id = "toMap.()Ljava/util/Map;";
			// `TransferLocalRef` gives the returned local reference to the `JavaDictionary`
			// wrapper. A Java null comes back as null.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for `update`. Its one parameter is a `User` model object.
		/// </summary>
		static Delegate GetUpdate_Lio_intercom_android_sdk_models_User_Handler ()
		{
			if (cb_update_Lio_intercom_android_sdk_models_User_ == null)
				cb_update_Lio_intercom_android_sdk_models_User_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Update_Lio_intercom_android_sdk_models_User_);
			return cb_update_Lio_intercom_android_sdk_models_User_;
		}

		/// <summary>
		/// Wraps the incoming `User` handle without taking it over. A Java null reaches the
		/// override as null.
		/// </summary>
		static void n_Update_Lio_intercom_android_sdk_models_User_ (IntPtr jnienv, IntPtr native__this, IntPtr native_user)
		{
			global::IO.Intercom.Android.Identity.UserIdentity __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Identity.UserIdentity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Models.User user = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Models.User> (native_user, JniHandleOwnership.DoNotTransfer);
			__this.Update (user);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes `user`'s handle, or Java null, to the Java `update` method. The managed `user`
		/// keeps its reference.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("update", "(Lio/intercom/android/sdk/models/User;)V", "GetUpdate_Lio_intercom_android_sdk_models_User_Handler")]
		public virtual unsafe void Update (global::IO.Intercom.Android.Models.User user)
		{
			const string __id = "update.(Lio/intercom/android/sdk/models/User;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((user == null) ? IntPtr.Zero : ((global::Java.Lang.Object) user).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
