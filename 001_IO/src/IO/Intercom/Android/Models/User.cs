/*
 * Wraps a Java User object and its nested builder for .NET. Each property calls the Java getter
 * identified by a "name.signature" key through the static _members table, then converts the
 * returned Java string and frees the local reference. Builder setters turn each string argument
 * into a Java string, pass it, and delete that reference in a finally block; each setter returns
 * the builder Java hands back, so calls chain, for example WithUserId(id).WithEmail(mail).Build(),
 * and Build yields a User wrapper. The Get...Handler and n_... pairs let a JNI call on a Java User
 * reach the virtual managed getters. Null reads the Java static field NULL.
 */
using System;

namespace IO.Intercom.Android.Models {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='User']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/models/User", DoNotGenerateAcw=true)]
	public class User : global::Java.Lang.Object {


		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='User']/method[@name='getAnonymousId' and count(parameter)=0]"
		public virtual unsafe string? AnonymousId {
			// The Register attribute binds this getter to the Java method getAnonymousId with its
			// JNI signature and names GetGetAnonymousIdHandler as the connector that supplies the
			// native callback.
			[global::Android.Runtime.Register ("getAnonymousId", "()Ljava/lang/String;", "GetGetAnonymousIdHandler")]
			get {
				// The key is the Java method name, a dot, then the JNI signature; _members
				// resolves and caches the method ID under this key.
				const string __id = "getAnonymousId.()Ljava/lang/String;";
				try {
					// A virtual invocation with no arguments, so null stands in for the argument
					// buffer.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef makes GetString release the returned local reference after
					// converting it; the nullable return type allows a null result.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Null until the first handler request, then it holds the single cached delegate for this
		/// getter.
		/// </summary>
		static global::System.Delegate? cb_getAnonymousId;
#pragma warning disable 0169
		/// <summary>
		/// Creates the native callback delegate on first request only, and every later request
		/// returns the cached instance.
		/// </summary>
		static global::System.Delegate GetGetAnonymousIdHandler ()
		{
			if (cb_getAnonymousId == null)
				cb_getAnonymousId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAnonymousId);
			return cb_getAnonymousId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Borrows the Java this with DoNotTransfer to find the managed User, reads the virtual
		/// AnonymousId so a managed override answers, and returns a new Java string built from the
		/// result.
		/// </summary>
		static IntPtr n_GetAnonymousId (IntPtr jnienv, IntPtr native__this)
		{
		    return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Models.User> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.AnonymousId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='User']/method[@name='getEmail' and count(parameter)=0]"
		public virtual unsafe string? Email {
			[global::Android.Runtime.Register ("getEmail", "()Ljava/lang/String;", "GetGetEmailHandler")]
			get {
				// The same key scheme as above: Java name getEmail followed by its no-argument,
				// String-returning signature.
				const string __id = "getEmail.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The string is converted and its local reference freed in a single call, so
					// nothing remains to release afterwards.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static global::System.Delegate? cb_getEmail;
#pragma warning disable 0169
		static global::System.Delegate GetGetEmailHandler ()
		{
			// Lazy creation works the same way as the other handlers; the delegate wraps
			// n_GetEmail with the (env, this) to string-handle shape.
			if (cb_getEmail == null)
				cb_getEmail = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEmail);
			return cb_getEmail;
		}
#pragma warning restore 0169

		static IntPtr n_GetEmail (IntPtr jnienv, IntPtr native__this)
		{
		    // Reads the Email property on the managed peer, so a managed subclass override of
		    // Email is what Java receives.
		    return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Models.User> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Email);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='User']/method[@name='getEncryptedUserId' and count(parameter)=0]"
		public virtual unsafe string? EncryptedUserId {
			[global::Android.Runtime.Register ("getEncryptedUserId", "()Ljava/lang/String;", "GetGetEncryptedUserIdHandler")]
			get {
				const string __id = "getEncryptedUserId.()Ljava/lang/String;";
				try {
					// The encrypted id is passed through as the Java getter returns it; nothing
					// here decodes or alters the value.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static global::System.Delegate? cb_getEncryptedUserId;
#pragma warning disable 0169
		static global::System.Delegate GetGetEncryptedUserIdHandler ()
		{
			if (cb_getEncryptedUserId == null)
				cb_getEncryptedUserId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEncryptedUserId);
			return cb_getEncryptedUserId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Borrows the Java this reference, so the managed peer gains no ownership of it.
		/// </summary>
		static IntPtr n_GetEncryptedUserId (IntPtr jnienv, IntPtr native__this)
		{
		    return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Models.User> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.EncryptedUserId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='User']/method[@name='getIntercomId' and count(parameter)=0]"
		public virtual unsafe string? IntercomId {
			[global::Android.Runtime.Register ("getIntercomId", "()Ljava/lang/String;", "GetGetIntercomIdHandler")]
			get {
				const string __id = "getIntercomId.()Ljava/lang/String;";
				try {
					// Like the other getters, this goes through the shared _members table, which
					// caches the method ID after the first call.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static global::System.Delegate? cb_getIntercomId;
#pragma warning disable 0169
		static global::System.Delegate GetGetIntercomIdHandler ()
		{
			if (cb_getIntercomId == null)
				cb_getIntercomId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIntercomId);
			return cb_getIntercomId;
		}
#pragma warning restore 0169

		static IntPtr n_GetIntercomId (IntPtr jnienv, IntPtr native__this)
		{
		    // The connector callback for getIntercomId: the managed property value is turned into
		    // a new Java string.
		    return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Models.User> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.IntercomId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='User']/method[@name='getUserId' and count(parameter)=0]"
		public virtual unsafe string? UserId {
			[global::Android.Runtime.Register ("getUserId", "()Ljava/lang/String;", "GetGetUserIdHandler")]
			get {
				const string __id = "getUserId.()Ljava/lang/String;";
				try {
					// InvokeVirtualObjectMethod dispatches by the Java object's runtime class, so
					// a Java subclass overriding getUserId is honored.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static global::System.Delegate? cb_getUserId;
#pragma warning disable 0169
		static global::System.Delegate GetGetUserIdHandler ()
		{
			if (cb_getUserId == null)
				cb_getUserId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserId);
			return cb_getUserId;
		}
#pragma warning restore 0169

		static IntPtr n_GetUserId (IntPtr jnienv, IntPtr native__this)
		{
		    // The last of the five getter callbacks, and it has the same shape as the others:
		    // borrow this, read the property, return a new Java string.
		    return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Models.User> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.UserId);
		}

		/// <summary>
		/// One static table per managed type, keyed by the Java class name; every property,
		/// constructor and static-field access on User goes through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/models/User", typeof (User));
		/// <summary>
		/// Hides the base member so that User.class_ref returns the User Java class handle, taken
		/// from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper now owns it or only
		/// borrows it.
		/// </summary>
		protected User (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Starts with a zero handle in the base constructor and creates the Java object
		/// afterwards, so GetType can be used to pick the class.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe User () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this wrapper, so a second
			// one must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Start creates the Java instance for the runtime type; SetHandle binds it and takes
			// over the local reference; Finish completes construction. The handle is bound before
			// Finish so that any call during construction can find this object.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Returning this type's table makes the base class route its member lookups to User's Java
		/// class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the User Java class so the runtime can tell a plain User from a managed subclass
		/// when it dispatches calls.
		/// </summary>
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

        // Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='User']/field[@name='NULL' and count(parameter)=0]"
        [global::Android.Runtime.Register ("NULL")]
        public static global::IO.Intercom.Android.Models.User Null {
            get {
                // Each read fetches the static field again as a new local reference that GetObject
                // takes over; the null-forgiving operator assumes the field is set.
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Models.User> (_members.StaticFields.GetObjectValue ("NULL.Lio/intercom/android/sdk/models/User;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='User.Builder']"
        [global::Android.Runtime.Register ("io/intercom/android/sdk/models/User$Builder", DoNotGenerateAcw=true)]
        public sealed class Builder : global::Java.Lang.Object {

            // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='User.Builder']/method[@name='build' and count(parameter)=0]"
            [global::Android.Runtime.Register ("build", "()Lio/intercom/android/sdk/models/User;", "")]
            public unsafe global::IO.Intercom.Android.Models.User? Build ()
            {
                // Builder is sealed, so the call goes straight to the Java build method with no
                // managed-override path, and no Register connector is named.
                const string __id = "build.()Lio/intercom/android/sdk/models/User;";
                try {
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Models.User> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='User.Builder']/method[@name='withAnonymousId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("withAnonymousId", "(Ljava/lang/String;)Lio/intercom/android/sdk/models/User$Builder;", "")]
            public unsafe global::IO.Intercom.Android.Models.User.Builder? WithAnonymousId (string? anonymousId)
            {
                const string __id = "withAnonymousId.(Ljava/lang/String;)Lio/intercom/android/sdk/models/User$Builder;";
                // The Java string is created before the try so that the finally block can always
                // delete it, even when the Java call throws.
                IntPtr native_anonymousId = global::Android.Runtime.JNIEnv.NewString (anonymousId);
                try {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_anonymousId);
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    // Wraps the builder that Java returned and takes over its local reference;
                    // this return value is what makes the calls chain.
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Models.User.Builder> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_anonymousId);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='User.Builder']/method[@name='withAvatar' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.models.Avatar.Builder']]"
            [global::Android.Runtime.Register ("withAvatar", "(Lio/intercom/android/sdk/models/Avatar$Builder;)Lio/intercom/android/sdk/models/User$Builder;", "")]
            public unsafe global::IO.Intercom.Android.Models.User.Builder? WithAvatar (global::IO.Intercom.Android.Models.Avatar.Builder? avatar)
            {
                const string __id = "withAvatar.(Lio/intercom/android/sdk/models/Avatar$Builder;)Lio/intercom/android/sdk/models/User$Builder;";
                try {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // A null avatar is sent as a zero handle; a non-null avatar lends its existing
                    // handle, so the finally block has nothing to free.
                    __args [0] = new global::Java.Interop.JniArgumentValue (avatar == null ? IntPtr.Zero : ((global::Java.Lang.Object) avatar).Handle);
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Models.User.Builder> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='User.Builder']/method[@name='withEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("withEmail", "(Ljava/lang/String;)Lio/intercom/android/sdk/models/User$Builder;", "")]
            public unsafe global::IO.Intercom.Android.Models.User.Builder? WithEmail (string? email)
            {
                const string __id = "withEmail.(Ljava/lang/String;)Lio/intercom/android/sdk/models/User$Builder;";
                // The email string becomes a Java local reference that is owned only for the
                // length of this call.
                IntPtr native_email = global::Android.Runtime.JNIEnv.NewString (email);
                try {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_email);
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Models.User.Builder> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Deleted here because the Java method has received its argument, so keeping
                    // the local reference would only fill the local-reference table.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_email);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='User.Builder']/method[@name='withEncryptedUserId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("withEncryptedUserId", "(Ljava/lang/String;)Lio/intercom/android/sdk/models/User$Builder;", "")]
            public unsafe global::IO.Intercom.Android.Models.User.Builder? WithEncryptedUserId (string? encryptedUserId)
            {
                const string __id = "withEncryptedUserId.(Ljava/lang/String;)Lio/intercom/android/sdk/models/User$Builder;";
                // The encrypted id string is forwarded as given, with no transformation on the
                // managed side.
                IntPtr native_encryptedUserId = global::Android.Runtime.JNIEnv.NewString (encryptedUserId);
                try {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_encryptedUserId);
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Models.User.Builder> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_encryptedUserId);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='User.Builder']/method[@name='withIntercomId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("withIntercomId", "(Ljava/lang/String;)Lio/intercom/android/sdk/models/User$Builder;", "")]
            public unsafe global::IO.Intercom.Android.Models.User.Builder? WithIntercomId (string? intercomId)
            {
                const string __id = "withIntercomId.(Ljava/lang/String;)Lio/intercom/android/sdk/models/User$Builder;";
                // Like the other string setters: create the reference, pass it as the single
                // argument, free it in finally.
                IntPtr native_intercomId = global::Android.Runtime.JNIEnv.NewString (intercomId);
                try {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_intercomId);
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Models.User.Builder> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_intercomId);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='User.Builder']/method[@name='withUserId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("withUserId", "(Ljava/lang/String;)Lio/intercom/android/sdk/models/User$Builder;", "")]
            public unsafe global::IO.Intercom.Android.Models.User.Builder? WithUserId (string? userId)
            {
                const string __id = "withUserId.(Ljava/lang/String;)Lio/intercom/android/sdk/models/User$Builder;";
                IntPtr native_userId = global::Android.Runtime.JNIEnv.NewString (userId);
                try {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    __args [0] = new global::Java.Interop.JniArgumentValue (native_userId);
                    // Passes one argument through the stack buffer and returns the builder for
                    // chaining.
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Models.User.Builder> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userId);
                }
            }

            /// <summary>
            /// The Builder's own table; the $ in the name is the JNI form for a class nested in
            /// User.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/models/User$Builder", typeof (Builder));
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// An internal constructor lets the runtime wrap Java builder references without
            /// exposing that path publicly.
            /// </summary>
            internal Builder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            [global::Android.Runtime.Register (".ctor", "()V", "")]
            public unsafe Builder () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
            {
                // As with User, skip creation when a handle is already bound, so one wrapper never
                // gets two Java objects.
                if (Handle != IntPtr.Zero)
                    return;

                // The same three-step construction as User: allocate for the runtime type, bind
                // the handle, then finish.
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// The threshold class is the Builder's Java class, taken from this type's own table
            /// rather than from User's.
            /// </summary>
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
