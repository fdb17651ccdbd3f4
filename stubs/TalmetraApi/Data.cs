// Stand-in: a small working replacement of the app's back end (the API), for this machine only.
// The shapes of its one data file (data.json): the customer's buildings, tenants, lease areas,
// users and stored requests.
using Newtonsoft.Json;
using Talmetra.Mobile.OTHVAC.Models.Enums;

namespace TalmetraApi
{
    public class ApiData
    {
        public List<Item> Customers { get; set; } = new();
        public List<ServiceTypeItem> ServiceTypes { get; set; } = new();
        public List<Building> Buildings { get; set; } = new();
        public List<Tenant> Tenants { get; set; } = new();
        public List<LeaseArea> LeaseAreas { get; set; } = new();
        public List<User> Users { get; set; } = new();
        public List<StoredRequest> Requests { get; set; } = new();

        public static ApiData Load(string path) => JsonConvert.DeserializeObject<ApiData>(File.ReadAllText(path));
    }

    public class Item
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class ServiceTypeItem : Item
    {
        public string SystemName { get; set; }
        public bool AllowRecurring { get; set; }
    }

    public class Building : Item
    {
        public int CustomerId { get; set; }
        public string Address { get; set; }
        /// <summary>Request length bounds in minutes, and how many days ahead a request may start.</summary>
        public int MinRequestDuration { get; set; }
        public int MaxRequestDuration { get; set; }
        public int MaxDaysAhead { get; set; }
        /// <summary>Normal service hours, one entry per weekday; overtime is booked outside them.</summary>
        public List<Hours> ServiceHours { get; set; } = new();
    }

    public class Hours
    {
        public DayOfWeek DayOfWeek { get; set; }
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
    }

    public class Tenant : Item
    {
        public int BuildingId { get; set; }
    }

    public class LeaseArea : Item
    {
        public int TenantId { get; set; }
        public int LeaseId { get; set; }
        public string LeaseName { get; set; }
        /// <summary>The plain hourly rate, used for estimates and for a service without a rate of its own.</summary>
        public decimal HourlyRate { get; set; }
        /// <summary>Hourly rate per service type id; a service is offered in the area only when it has one.</summary>
        public Dictionary<int, decimal> Rates { get; set; } = new();

        public decimal RateFor(int serviceTypeId) => Rates.TryGetValue(serviceTypeId, out var rate) ? rate : HourlyRate;
    }

    public class User
    {
        public Guid UserGuid { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Company { get; set; }
        /// <summary>The lease areas the user may book for; buildings, tenants and the customer follow from them.</summary>
        public List<int> LeaseAreaIds { get; set; } = new();
    }

    public class StoredRequest
    {
        public int Id { get; set; }
        public int LeaseAreaId { get; set; }
        public int ServiceTypeId { get; set; }
        public Guid CreatedBy { get; set; }
        public ScheduledRequestType ScheduledRequestType { get; set; }
        /// <summary>The weekdays of a weekly request; None for a one-time one.</summary>
        public ScheduleRecurrence Occurrences { get; set; }
        public DateTime StartDate { get; set; }
        public TimeSpan StartTime { get; set; }
        public TimeSpan Duration { get; set; }
        /// <summary>Last day of a weekly series; null for a one-time request.</summary>
        public DateTime? EndDate { get; set; }
        public string Description { get; set; }
        public bool Cancelled { get; set; }
        public List<DateTime> CancelledDates { get; set; } = new();
        public DateTime CreatedOn { get; set; }

        public bool IsWeekly => ScheduledRequestType == ScheduledRequestType.RecurringActivation;

        /// <summary>The days in from..to (inclusive) on which this request runs.</summary>
        public IEnumerable<DateTime> Days(DateTime from, DateTime to)
        {
            var first = StartDate.Date > from.Date ? StartDate.Date : from.Date;
            var last = IsWeekly && EndDate?.Date < to.Date ? EndDate.Value.Date : to.Date;
            for (var day = first; day <= last; day = day.AddDays(1))
            {
                if (IsWeekly ? Occurrences.HasFlag(Flag(day.DayOfWeek)) : day == StartDate.Date)
                    yield return day;
            }
        }

        static ScheduleRecurrence Flag(DayOfWeek day) => (ScheduleRecurrence)(day == DayOfWeek.Sunday ? 64 : 1 << ((int)day - 1));
    }
}
