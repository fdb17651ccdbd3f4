/*
 * The Android side of ISupportToolDependency, where each method is a call on the Intercom client.
 * RegisterUser makes two calls: it registers the identity by user id, then sends name and email as
 * UserAttributes built in one chain.
 */
using IO.Intercom.Android;
using IO.Intercom.Android.Identity;
using Talmetra.Mobile.OTHVAC.DependencyInterfaces;
using Talmetra.Mobile.OTHVAC.Droid.Services;

[assembly: Xamarin.Forms.Dependency(typeof(SupportToolDependency_Droid))]

namespace Talmetra.Mobile.OTHVAC.Droid.Services
{
    /// <summary>
    /// Live help through the Intercom SDK (the binding in 001); MainActivity initialises Intercom
    /// before the app starts.
    /// </summary>
    public class SupportToolDependency_Droid : ISupportToolDependency
    {
        public void RegisterUser(string userId, string name, string emailId)
        {
            // Client is fetched again for each call rather than kept.
            Intercom.Client().RegisterIdentifiedUser(Registration.Create().WithUserId(userId));
            Intercom.Client().UpdateUser(new UserAttributes.Builder().WithName(name).WithEmail(emailId).Build());
        }

        public void OpenLiveChatScreen()
        {
            Intercom.Client().DisplayMessenger();
        }

        public void LogoutIntercom()
        {
            Intercom.Client().Logout();
        }
    }
}
