using System;
using Android.Runtime;

namespace IO.Intercom.Android.Identity
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.android.sdk.identity']/interface[@name='FeatureFlag']"
	/// <summary>
	/// The Java annotation interface; GetObject wraps a Java FeatureFlag in IFeatureFlagInvoker,
	/// which the Register connector names.
	/// </summary>
	[Register ("io/intercom/android/sdk/identity/FeatureFlag", "", "IO.Intercom.Android.Identity.IFeatureFlagInvoker")]
	public partial interface IFeatureFlag : global::Java.Lang.Annotation.IAnnotation {
	}
}
