using System;
namespace Java.Interop {
internal class __TypeRegistrations {
	private static string[] package_io_intercom_android_sdk_mappings;
	private static string[] package_io_intercom_android_sdk_identity_mappings;
	private static string[] package_io_intercom_android_sdk_models_mappings;
	private static string[] package_io_intercom_android_sdk_push_mappings;
	public static void RegisterPackages ()
	{
		TypeManager.RegisterPackages (new string[] {
			"io/intercom/android/sdk",
			"io/intercom/android/sdk/identity",
			"io/intercom/android/sdk/models",
			"io/intercom/android/sdk/push"
		}, new Converter <string, Type> [] {
			new Converter <string, Type> (lookup_io_intercom_android_sdk_package),
			new Converter <string, Type> (lookup_io_intercom_android_sdk_identity_package),
			new Converter <string, Type> (lookup_io_intercom_android_sdk_models_package),
			new Converter <string, Type> (lookup_io_intercom_android_sdk_push_package)
		});
	}
	static Type Lookup (string[] mappings, string javaType)
	{
		string typeName = TypeManager.LookupTypeMapping (mappings, javaType);
		if (typeName == null) {
			return null;
		}
		return Type.GetType (typeName);
	}
	static Type lookup_io_intercom_android_sdk_package (string klass)
	{
		if (package_io_intercom_android_sdk_mappings == null) {
			package_io_intercom_android_sdk_mappings = new string[]{
				"io/intercom/android/sdk/Company:IO.Intercom.Android.Company",
				"io/intercom/android/sdk/Company$Builder:IO.Intercom.Android.Company/Builder",
				"io/intercom/android/sdk/Intercom:IO.Intercom.Android.Intercom",
				"io/intercom/android/sdk/Intercom$Visibility:IO.Intercom.Android.Intercom/Visibility",
				"io/intercom/android/sdk/IntercomInitializeContentProvider:IO.Intercom.Android.IntercomInitializeContentProvider",
				"io/intercom/android/sdk/IntercomPushManager:IO.Intercom.Android.IntercomPushManager",
				"io/intercom/android/sdk/IntercomPushManager$IntercomPushIntegrationType:IO.Intercom.Android.IntercomPushManager/IntercomPushIntegrationType",
				"io/intercom/android/sdk/UserAttributes:IO.Intercom.Android.UserAttributes",
				"io/intercom/android/sdk/UserAttributes$Builder:IO.Intercom.Android.UserAttributes/Builder"
			};
		}
		return Lookup (package_io_intercom_android_sdk_mappings, klass);
	}
	static Type lookup_io_intercom_android_sdk_identity_package (string klass)
	{
		if (package_io_intercom_android_sdk_identity_mappings == null) {
			package_io_intercom_android_sdk_identity_mappings = new string[]{
				"io/intercom/android/sdk/identity/Registration:IO.Intercom.Android.Identity.Registration",
				"io/intercom/android/sdk/identity/UserIdentity:IO.Intercom.Android.Identity.UserIdentity"
			};
		}
		return Lookup (package_io_intercom_android_sdk_identity_mappings, klass);
	}
	static Type lookup_io_intercom_android_sdk_models_package (string klass)
	{
		if (package_io_intercom_android_sdk_models_mappings == null) {
			package_io_intercom_android_sdk_models_mappings = new string[]{
				"io/intercom/android/sdk/models/Avatar:IO.Intercom.Android.Models.Avatar",
				"io/intercom/android/sdk/models/Avatar$Builder:IO.Intercom.Android.Models.Avatar/Builder",
				"io/intercom/android/sdk/models/User:IO.Intercom.Android.Models.User",
				"io/intercom/android/sdk/models/User$Builder:IO.Intercom.Android.Models.User/Builder"
			};
		}
		return Lookup (package_io_intercom_android_sdk_models_mappings, klass);
	}
	static Type lookup_io_intercom_android_sdk_push_package (string klass)
	{
		if (package_io_intercom_android_sdk_push_mappings == null) {
			package_io_intercom_android_sdk_push_mappings = new string[]{
				"io/intercom/android/sdk/push/IntercomPushClient:IO.Intercom.Android.Push.IntercomPushClient"
			};
		}
		return Lookup (package_io_intercom_android_sdk_push_mappings, klass);
	}
}
}
