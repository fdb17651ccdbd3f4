/*
 * Declares the abstract partial base that ScheduledRequestModel and ScheduledRequestInstanceModel
 * share, so a recurring request and each of its instances carry the same location, timing, cost,
 * status and audit fields. The empty ScheduledRequestInstanceModel part here joins its other
 * partial part at compile time. That other part adds its own members, and both parts name the same
 * base.
 */
namespace Talmetra.Mobile.OTHVAC.Models
{
    public partial class ScheduledRequestInstanceModel : BaseScheduledRequestModel
    { }

    public abstract partial class BaseScheduledRequestModel : Core.BaseModel
    {
        public Talmetra.Mobile.OTHVAC.Models.Enums.ScheduledRequestType ScheduledRequestType { get; set; }
        public Talmetra.Mobile.OTHVAC.Models.Enums.ScheduleRecurrence Occurrences { get; set; }
        public Talmetra.Mobile.OTHVAC.Core.CommonModel Customer { get; set; }
        public Talmetra.Mobile.OTHVAC.Core.CommonModel Building { get; set; }
        public Talmetra.Mobile.OTHVAC.Core.CommonModel Tenant { get; set; }
        public Talmetra.Mobile.OTHVAC.Core.CommonModel Lease { get; set; }
        public Talmetra.Mobile.OTHVAC.Core.CommonModel LeaseArea { get; set; }
        public UserModel CreatedByUser { get; set; }
        public UserModel ModifiedByUser { get; set; }
        public TimeZoneInfoModel TimeZoneInfo { get; set; }
        /// <summary>
        /// StartDate and StartTime are non-nullable and read as DateTime.MinValue and TimeSpan.Zero
        /// when unset. The nullable EndDate and EndTime let the end be absent.
        /// </summary>
        public System.DateTime StartDate { get; set; }
        public System.TimeSpan StartTime { get; set; }
        public System.DateTime? EndDate { get; set; }
        public System.TimeSpan? EndTime { get; set; }
        public string Description { get; set; }
        public bool OverrideBuildingHoldays { get; set; }
        public bool OverrideOnDemandHoldays { get; set; }
        public decimal EstimatedInstanceCost { get; set; }
        public Talmetra.Mobile.OTHVAC.Core.CommonModel ServiceType { get; set; }
        /// <summary>
        /// Status is virtual, so a derived class may override how it is read or stored.
        /// </summary>
        public virtual Talmetra.Mobile.OTHVAC.Models.Enums.ScheduledRequestStatusComputed Status { get; set; }
        public System.TimeSpan Duration { get; set; }
        /// <summary>
        /// Each ExpandedDateModel reference stays null until assigned, so readers must check before
        /// reading its Local, User or Utc values.
        /// </summary>
        public ExpandedDateModel CreatedOnExpanded { get; set; }
        public ExpandedDateModel ModifiedOnExpanded { get; set; }
        public ExpandedDateModel CancelledOnExpanded { get; set; }
        public ExpandedDateModel LastActivityExpanded { get; set; }
        public ExpandedDateModel ActualStartDateExpanded { get; set; }
        public ExpandedDateModel ActualEndDateExpanded { get; set; }
        public ExpandedDateModel FailedActivationOnExpanded { get; set; }
        public ExpandedDateModel FailedDeactivationOnExpanded { get; set; }
    }
}
