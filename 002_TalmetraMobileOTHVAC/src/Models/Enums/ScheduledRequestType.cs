/*
 * Kinds of scheduled request. Unknown is 0, which is the value an unset field of this type holds.
 */
namespace Talmetra.Mobile.OTHVAC.Models.Enums
{
    public enum ScheduledRequestType
    {
        Unknown = 0,
        OneTimeActivation = 1,
        RecurringActivation = 2,
        Metering = 3,
        DisableService = 4,
        Holiday = 5,
        OffLine = 6
    }
}
