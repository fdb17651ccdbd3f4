/*
 * Lifecycle states of a scheduled request, numbered 1 to 14 with no gaps, covering progress,
 * lateness and failed transitions.
 */
namespace Talmetra.Mobile.OTHVAC.Models.Enums
{
    public enum ScheduledRequestStatusComputed
    {
        Pending = 1,
        Active = 2,
        Completed = 3,
        Running = 4,
        Failed = 5,
        Cancelled = 6,
        AwaitingApproval = 7,
        Inactive = 8,
        Cancelling = 9,
        CancelFailed = 10,
        ActivationFailed = 11,
        DeactivationFailed = 12,
        TardyStart = 13,
        TardyEnd = 14
    }
}
