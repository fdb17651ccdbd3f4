using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Homescreen
{
    /// <summary>
    ///     <para>Declaration: </para>
    ///     <para><code>
    /// @java.lang.annotation.Retention(value=java.lang.annotation.RetentionPolicy.SOURCE)
    /// @android.annotation.IntDef(value={NEW_CONVERSATION_CARD, RECENT_CONVERSATION_CARD, MESSENGER_CARD, LOADING_CONVERSATION_CARD, ERROR_ROW}) public @interface HomeViewType { public static final int ERROR_ROW = 4;
    ///   public static final int LOADING_CONVERSATION_CARD = 3;
    ///   public static final int MESSENGER_CARD = 2;
    ///   public static final int NEW_CONVERSATION_CARD = 0;
    ///   public static final int RECENT_CONVERSATION_CARD = 1; }
    /// </code></para>
    /// </summary>
    [global::System.Obsolete(@"Use the 'HomeViewType' type. This type will be removed in a future release.", true)]
    [Register("io/intercom/android/sdk/homescreen/HomeViewType", DoNotGenerateAcw = true)]
    public abstract class HomeViewTypeConsts : HomeViewType
    {
        /// <summary>
        /// The private constructor, together with the abstract modifier, means this type can never
        /// be created or derived from.
        /// </summary>
        private HomeViewTypeConsts()
        {
        }
    }
}
