using System;
using System.IO;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Models.Enums;

namespace Talmetra.Mobile.OTHVAC.Core
{
    public static class Constants
    {
        /// <summary>
        /// Lifetime in minutes of the cached tenant lists.
        /// </summary>
        public const int CacheDurationMinutes = 5;

        //Notification hub
        public const string ListenConnectionString = "Endpoint=sb://<namespace>.servicebus.windows.net/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=<listen-access-key>";
        /// <summary>
        /// The test hub name below differs only by an "int-" prefix.
        /// </summary>
        public const string NotificationHubName = "talmetra-mobile-othvac-hub";

        //  v  TEST NOTIFICATION HUB v
        public const string ListenConnectionString_int = "Endpoint=sb://<namespace>.servicebus.windows.net/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=<listen-access-key>";
        public const string NotificationHubName_int = "int-talmetra-mobile-othvac-hub";
        public const string IntercomApiKeyAndroid = "<intercom-android-api-key>";
        public const string IntercomAppId = "<intercom-app-id>";

        //  ^  TEST NOTIFICATION HUB ^

        //  v  INTERCOM, APP_ID , APIKEY v

        public const string APP_ID_INT = "<intercom-app-id-int>";
        public const string API_KEY_ANDROID_INT = "<intercom-android-api-key-int>";
        public const string API_KEY_IOS_INT = "<intercom-ios-api-key-int>";

        public const string APP_ID_PROD = "<intercom-app-id-prod>";
        public const string API_KEY_ANDROID_PROD = "<intercom-android-api-key-prod>";
        public const string API_KEY_IOS_PROD = "<intercom-ios-api-key-prod>";

        //  ^  INTERCOM, APP_ID , APIKEY ^

        //  v  Urls  v


        #region Urls

        public static string APIBaseURL
        {
            // This is evaluated on every read, so changing SelectedEnvironment at runtime
            // redirects all later calls. An environment without a case here throws
            // ArgumentException. TALMETRA_API_URL, where set, takes the place of every
            // environment.
            get
            {
                var url = Environment.GetEnvironmentVariable("TALMETRA_API_URL");
                if (!string.IsNullOrEmpty(url))
                    return url;
                switch (SelectedEnvironment)
                {
                    case (EnvironmentType.Development):
                        return "https://dev-api.service.example";
                    case (EnvironmentType.Integration):
                        return "https://int-api.service.example";
                    case (EnvironmentType.Production):
                        return "https://api.service.example";
                    default:
                        throw new ArgumentException("Unknown Environment");
                }
            }
        }

        #endregion

        public static AuthModel User { get; set; }
        /// <summary>
        /// Sent as the bearer token on every API call. It must be set before any service call.
        /// </summary>
        public static string Token { get; set; }

        /// <summary>
        /// Production unless changed, which decides which API base URL is used.
        /// </summary>
        public static EnvironmentType SelectedEnvironment { get; set; } = EnvironmentType.Production;
        public static int TestCustomerId { get; } = 5;
        public static string SupportNumber { get; set; } = "800-555-0100";
        public static string SupportEmail { get; set; } = "support@service.example";

        public static class Data
        {
            public const string DatabaseFilename = "TalmetraSQLLite.db3";

            public const SQLite.SQLiteOpenFlags Flags =
                SQLite.SQLiteOpenFlags.ReadWrite | // open the database in read/write mode
                SQLite.SQLiteOpenFlags.Create | // create the database if it doesn't exist
                SQLite.SQLiteOpenFlags.SharedCache | // enable multi-threaded database access
                SQLite.SQLiteOpenFlags.ProtectionCompleteUnlessOpen; // protect the database file while it is closed

            /// <summary>
            /// The database lives in the per-app local data folder, and the path is recomputed on
            /// each read.
            /// </summary>
            public static string DatabasePath
            {
                get
                {
                    var basePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    return Path.Combine(basePath, DatabaseFilename);
                }
            }
        }
    }
}
