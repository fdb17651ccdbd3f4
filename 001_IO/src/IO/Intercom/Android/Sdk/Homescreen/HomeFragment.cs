/*
 * Wraps a Java fragment class so managed code can create it, call its methods and override them.
 * Calls from C# go through _members, which finds each Java method by its name and JNI signature
 * and invokes it on this object's handle. Calls from Java to a method a managed subclass overrides
 * arrive at the static n_ callbacks, which look up the managed peer and call the virtual member.
 * Each Register attribute names a Get*Handler method that builds its callback delegate once and
 * caches it in a cb_ field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Homescreen
{
    [global::Android.Runtime.Register ("io/intercom/android/sdk/homescreen/HomeFragment", DoNotGenerateAcw=true)]
    public class HomeFragment : global::AndroidX.Fragment.App.Fragment, global::IO.Intercom.Android.Sdk.Homescreen.HomePresenter.IListener {
		/// <summary>
		/// Each cb_ field stays null until its handler method first runs, then holds that delegate
		/// so later requests reuse it.
		/// </summary>
		static Delegate cb_isAtBottom;
		static Delegate cb_addBottomPadding_I;
		static Delegate cb_notifyItemChanged_I;
		static Delegate cb_reload;
		/// <summary>
		/// JNI class handle of the Java class, read from _members; `new` hides the inherited member
		/// of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's Java handle and managed type, both
		/// taken from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells whether this wrapper takes ownership of
		/// the reference or leaves it with the caller.
		/// </summary>
		protected HomeFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.homescreen']/class[@name='HomeFragment']/constructor[@name='HomeFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe HomeFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object existed before this constructor body
			// ran; in that case no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
				// GetType() is passed so a managed subclass gets its own Java type. The handle is
				// stored before FinishCreateInstance runs the no-argument Java constructor, so the
				// peer already exists during that call.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);

		}

		static Delegate GetIsAtBottomHandler ()
		{
			if (cb_isAtBottom == null)
				cb_isAtBottom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAtBottom);
			return cb_isAtBottom;
		}

		/// <summary>
		/// Java calls this when isAtBottom dispatches to a managed override. DoNotTransfer leaves
		/// the reference owned by the JNI caller.
		/// </summary>
		static bool n_IsAtBottom (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Homescreen.HomeFragment __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Homescreen.HomeFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAtBottom;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.homescreen']/class[@name='HomeFragment']/method[@name='isAtBottom' and count(parameter)=0]"
		public virtual unsafe bool IsAtBottom {
			[Register ("isAtBottom", "()Z", "GetIsAtBottomHandler")]
			get {
				// The id joins the method name with its JNI signature: "()Z" means no arguments
				// and a boolean result.
				const string __id = "isAtBottom.()Z";
				try {
					// Virtual dispatch, so an override in a Java subclass runs instead of the base
					// method.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetAddBottomPadding_IHandler ()
		{
			if (cb_addBottomPadding_I == null)
				cb_addBottomPadding_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_AddBottomPadding_I);
			return cb_addBottomPadding_I;
		}

		/// <summary>
		/// Java calls this for addBottomPadding; the int passes straight through to the managed
		/// virtual method.
		/// </summary>
		static void n_AddBottomPadding_I (IntPtr jnienv, IntPtr native__this, int extraBottomPadding)
		{
			global::IO.Intercom.Android.Sdk.Homescreen.HomeFragment __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Homescreen.HomeFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AddBottomPadding (extraBottomPadding);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.homescreen']/class[@name='HomeFragment']/method[@name='addBottomPadding' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("addBottomPadding", "(I)V", "GetAddBottomPadding_IHandler")]
		public virtual unsafe void AddBottomPadding (int extraBottomPadding)
		{
			const string __id = "addBottomPadding.(I)V";
			try {
				// A one-slot argument array on the stack holds the int; it is valid only for the
				// duration of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (extraBottomPadding);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.homescreen']/class[@name='HomeFragment']/method[@name='newInstance' and count(parameter)=0]"
		[Register ("newInstance", "()Lio/intercom/android/sdk/homescreen/HomeFragment;", "")]
		public static unsafe HomeFragment NewInstance ()
		{
			// Static call with no arguments that returns a HomeFragment object reference.
			const string __id = "newInstance.()Lio/intercom/android/sdk/homescreen/HomeFragment;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The local reference from the call is handed over with TransferLocalRef, so the
				// wrapper takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Homescreen.HomeFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetNotifyItemChanged_IHandler ()
		{
			if (cb_notifyItemChanged_I == null)
				cb_notifyItemChanged_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_NotifyItemChanged_I);
			return cb_notifyItemChanged_I;
		}

		/// <summary>
		/// Java calls this for notifyItemChanged; the position index is forwarded unchanged.
		/// </summary>
		static void n_NotifyItemChanged_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			global::IO.Intercom.Android.Sdk.Homescreen.HomeFragment __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Homescreen.HomeFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyItemChanged (position);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.homescreen']/class[@name='HomeFragment']/method[@name='notifyItemChanged' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("notifyItemChanged", "(I)V", "GetNotifyItemChanged_IHandler")]
		public virtual unsafe void NotifyItemChanged (int position)
		{
			const string __id = "notifyItemChanged.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (position);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetReloadHandler ()
		{
			if (cb_reload == null)
				cb_reload = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reload);
			return cb_reload;
		}

		/// <summary>
		/// Reload implements HomePresenter.IListener, so Java can reach this callback through
		/// either type.
		/// </summary>
		static void n_Reload (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Homescreen.HomeFragment __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Homescreen.HomeFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reload ();
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.android.sdk.homescreen']/interface[@name='HomePresenter.Listener']/method[@name='reload' and count(parameter)=0]"
		[Register ("reload", "()V", "GetReloadHandler")]
		public virtual unsafe void Reload ()
		{
			const string __id = "reload.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// The Java class name here binds every member call in this class to that Java class; it is
		/// created once for the type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/homescreen/HomeFragment", typeof (HomeFragment));
	}
}
