/*
 * Holds the integer codes for home screen row kinds, matching the Java constants: 0 new
 * conversation, 1 recent conversation, 2 messenger, 3 loading, 4 error row.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Homescreen
{
    [Register("io/intercom/android/sdk/homescreen/HomeViewType", DoNotGenerateAcw = true)]
    public abstract class HomeViewType : Java.Lang.Object
    {

        [Register("ERROR_ROW")]
        public const int ErrorRow = 4;

        [Register("LOADING_CONVERSATION_CARD")]
        public const int LoadingConversationCard = 3;

        [Register("MESSENGER_CARD")]
        public const int MessengerCard = 2;

        [Register("NEW_CONVERSATION_CARD")]
        public const int NewConversationCard = 0;

        [Register("RECENT_CONVERSATION_CARD")]
        public const int RecentConversationCard = 1;

        /// <summary>
        /// The internal constructor keeps derivation inside this assembly.
        /// </summary>
        internal HomeViewType() { }
    }
}
