/*
 * Kinds of menu entry a MenuItem can stand for: request list, request creation, support and
 * sign-out.
 */
namespace Talmetra.Mobile.OTHVAC.Core
{
    public enum MenuItemType
    {
        ScheduledRequestList,
        CreateScheduledRequest,
        Support,
        Signout
    }
}
