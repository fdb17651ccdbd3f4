/*
 * RecurrenceType is a byte-sized interval unit starting at 1; ScheduleRecurrence is a set of
 * weekdays stored as combinable bits.
 */
namespace Talmetra.Mobile.OTHVAC.Models.Enums
{
    public enum RecurrenceType : byte
    {
        None = 1,
        Seconds = 2,
        Minutes = 3,
        Hourly = 4,
        Daily = 5,
        Weekly = 6,
        Monthly = 7,
        Yearly = 8
    }

    [System.Flags]
    public enum ScheduleRecurrence
    {
        None = 0,
        Monday = 1,
        Tuesday = 2,
        Wednesday = 4,
        Thursday = 8,
        Friday = 16,
        Saturday = 32,
        Sunday = 64,
        /// <summary>
        /// Weekday is 31, Weekend 96 and Everyday 127; Monday | Wednesday, for example, is 5.
        /// </summary>
        Weekday = Monday | Tuesday | Wednesday | Thursday | Friday,
        Weekend = Saturday | Sunday,
        Everyday = Weekday | Weekend
    }
}
