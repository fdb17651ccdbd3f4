/*
 * Binds the Java class io/intercom/android/sdk/homescreen/HomePresenter, exposing only the JNI
 * plumbing and a wrapping constructor. It also binds the nested Listener interface as IListener,
 * which declares Reload. The third Register argument on Reload names the connector method used
 * when Java calls Reload on a managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Homescreen
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.homescreen']/class[@name='HomePresenter']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/homescreen/HomePresenter", DoNotGenerateAcw=true)]
	public class HomePresenter : global::Java.Lang.Object {

		// Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.android.sdk.homescreen']/interface[@name='HomePresenter.Listener']"
		/// <summary>
		/// What the presenter calls back on its view; HomeFragment implements it.
		/// </summary>
		[Register ("io/intercom/android/sdk/homescreen/HomePresenter$Listener", DoNotGenerateAcw=true)]
		public partial interface IListener : IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.homescreen']/interface[@name='HomePresenter.Listener']/method[@name='reload' and count(parameter)=0]"
			[Register ("reload", "()V", "GetReloadHandler")]
			void Reload ();
		}

		/// <summary>
		/// Looks up the presenter class by its slash-separated JNI path; the nested interface is
		/// registered separately under the $-joined name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/homescreen/HomePresenter", typeof (HomePresenter));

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
		/// Protected, so only subclasses or the runtime's wrapping path use it; the class has no
		/// public constructor.
		/// </summary>
		protected HomePresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
