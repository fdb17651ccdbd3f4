/*
 * Platform service contract for in-app support chat: register the user, open the chat screen, and
 * log out.
 */
namespace Talmetra.Mobile.OTHVAC.DependencyInterfaces
{
    public interface ISupportToolDependency
    {
        void RegisterUser(string userId, string name, string emailId);
        void OpenLiveChatScreen();
        void LogoutIntercom();
    }
}
