/*
 * Declares the data shapes for buildings, leases, lease areas, tenants, customers, geography,
 * permissions and scheduled requests. All of them are plain property bags with no behaviour beyond
 * a few initialised defaults. Most derive from Core.BaseModel; LeaseAreaSearchRequest derives from
 * Requests.ApiRequest instead. Several types come in pairs: a small Info model is nested inside
 * other models, and a larger model extends it with audit and status fields. Lookups for pickers
 * flatten parent ids and names into scalar fields instead of nesting objects. Building-level
 * defaults, lease-area settings and per-request configuration repeat similar fields at each level
 * with differing nullability and units.
 */
namespace Talmetra.Mobile.OTHVAC.Models
{
    public partial class BuildingAreaDefaultModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        /// <summary>
        /// Building-wide request and notification switches. Each bool reads false until set, so a
        /// new instance has every feature off.
        /// </summary>
        public bool EnableRequests { get; set; }
        public bool EnableRecurringRequests { get; set; }
        public bool EnableHVACRecurringRequests { get; set; }
        public bool EnableLightingRecurringRequests { get; set; }
        public bool EnableManagerRecurringRequests { get; set; }
        public bool EnableUserRecurringRequests { get; set; }
        public bool RequirePlatformUserRequestReference { get; set; }
        public bool SeparateLeaseHoursPerServiceType { get; set; }
        public bool RequireTenantUserRequestReference { get; set; }
        public bool ControlHVACAndLightTogether { get; set; }
        public bool NotifyRequester { get; set; }
        public bool NotifyPropertyManager { get; set; }
        public bool NotifyBuildingEngineer { get; set; }
        public bool NotifyTenantManager { get; set; }
        /// <summary>
        /// These rates, fees and grace periods are nullable, so null stays distinct from zero. The
        /// same-named members of LeaseAreaBillingConfigurationModel are non-nullable and read 0 or
        /// TimeSpan.Zero instead.
        /// </summary>
        public decimal? HVACAndLightRate { get; set; }
        public decimal? LightOnlyRate { get; set; }
        public decimal? AdministrationMonthlyFee { get; set; }
        public decimal? AdministrationMonthlyPercent { get; set; }
        public decimal? StartupFee { get; set; }
        public decimal? CancellationFee { get; set; }
        public System.TimeSpan? MinimumBillTime { get; set; }
        public System.TimeSpan? BeforeLeaseGracePeriod { get; set; }
        public decimal? BeforeLeaseWithinGracePeriodStartupFee { get; set; }
        public System.TimeSpan? AfterLeaseGracePeriod { get; set; }
        public decimal? AfterLeaseWithinGracePeriodStartupFee { get; set; }
        public System.TimeSpan? BetweenRequestsGracePeriod { get; set; }
        public decimal? BetweenRequestsWithinGracePeriodStartupFee { get; set; }
        public System.TimeSpan? UseRequestStartTimeGracePeriod { get; set; }
        /// <summary>
        /// Neither collection is initialised, so both are null until assigned. The element type is
        /// the top-level ServiceHourModel, whose ServiceType is a ServiceTypeModel.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ServiceHourModel> ServiceRequestHours { get; set; }
        public System.Collections.Generic.IEnumerable<ServiceRequestDurationModel> ServiceRequestDurations { get; set; }
    }

    public partial class BuildingInfoModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        /// <summary>
        /// Slim building shape reused by LeaseAreaModel and LeaseModel. BuildingModel extends it
        /// with configuration and audit data.
        /// </summary>
        public string Name { get; set; }
        public string Description { get; set; }
        public TimeZoneInfoModel TimeZoneInfo { get; set; }
    }

    public partial class BuildingPickerModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        /// <summary>
        /// Picker rows carry their parent customer as an int id plus a name string rather than a
        /// nested model.
        /// </summary>
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string Name { get; set; }
        public string AddressString { get; set; }
    }

    public partial class BuildingModel : BuildingInfoModel {
        public bool Active { get; set; }
        public int Version { get; set; }
        public System.DateTime? VersionedOn { get; set; }
        /// <summary>
        /// Initialised to an empty list, so a new BuildingModel never has null BuildingProducts
        /// unless it is reassigned. Most other collections in this file start as null.
        /// </summary>
        public System.Collections.Generic.List<BuildingProductModel> BuildingProducts { get; set; } = new System.Collections.Generic.List<BuildingProductModel>();
        /// <summary>
        /// Nullable bool, so it has three states: true, false or unset.
        /// </summary>
        public bool? IsSecurityUserLightingOnly { get; set; }
        /// <summary>
        /// These limits are whole minutes as ints and read 0 when unset.
        /// ScheduledRequestConfigurationModel carries its own duration limits as doubles.
        /// </summary>
        public int OnDemandEarlyStartMinutes { get; set; }
        public int LightingEarlyStartMinutes { get; set; }
        public int CourtesyEarlyStartMinutes { get; set; }
        public int MinimumRequestDurationMinutes { get; set; }
        public int MaximumRequestDurationMinutes { get; set; }
        public string ExternalAccountingBuildingId { get; set; }
        public decimal ExternalAccountingHvacHourlyCost { get; set; }
        public string ExternalAccountingHvacCostReference { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public System.DateTime? ModifiedOn { get; set; }
        public string BuildingSupportNumber { get; set; }
        /// <summary>
        /// Customer, BuildingGroup and DefaultServiceType use CommonModel references here, whereas
        /// TenantModel and LeaseModel nest a full CustomerModel.
        /// </summary>
        public Talmetra.Mobile.OTHVAC.Core.CommonModel Customer { get; set; }
        public AddressModel Address { get; set; }
        public RemittanceAddressModel RemittanceAddress { get; set; }
        public Talmetra.Mobile.OTHVAC.Core.CommonModel BuildingGroup { get; set; }
        /// <summary>
        /// Building-level defaults for requests, notifications and billing; null until assigned.
        /// </summary>
        public BuildingAreaDefaultModel BuildingAreaDefault { get; set; }
        public Talmetra.Mobile.OTHVAC.Core.CommonModel DefaultServiceType { get; set; }
        public UserModel CreatedByUser { get; set; }
        public UserModel ModifiedByUser { get; set; }
        public int? NetRentableSquareFootage { get; set; }
        public string TenantSupportPhoneNumber { get; set; }
        public bool EnableWelcomeNotificationToCustomerRoles { get; set; }
        public bool EnableWelcomeNotificationToTenantRoles { get; set; }
    }

    public partial class BuildingProductModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        public int BuildingId { get; set; }
        public int ProductId { get; set; }
        public string ProductName { get; set; }
        /// <summary>
        /// Non-nullable, so an unset go-live date reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime GoLiveDate { get; set; }
    }

    public partial class CalendarModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        /// <summary>
        /// None of the three lists is initialised. Code outside this class names the nested holiday
        /// type as CalendarModel.HolidayModel.
        /// </summary>
        public System.Collections.Generic.List<HolidayModel> Holidays { get; set; }
        public System.Collections.Generic.List<ScheduledRequestModel> ScheduledRequests { get; set; }
        /// <summary>
        /// Instances hold their parent as the int ScheduledRequestId, not as an object reference,
        /// so pairing them with ScheduledRequests means matching that id.
        /// </summary>
        public System.Collections.Generic.List<ScheduledRequestInstanceModel> Instances { get; set; }

        public partial class HolidayModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
            public string Name { get; set; }
            public string Description { get; set; }
            public System.DateTime Date { get; set; }
            public bool OnDemand { get; set; }
        }
    }

    public partial class CountryInfoModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        /// <summary>
        /// CountryModel extends this slim shape, and StateProvinceModel.Country refers back only
        /// through it.
        /// </summary>
        public string Name { get; set; }
        public string Description { get; set; }
        public string ThreeLetterIsoCode { get; set; }
    }

    public partial class CountryModel : CountryInfoModel {
        public string TwoLetterIsoCode { get; set; }
        public int NumericIsoCode { get; set; }
        public int DisplayOrder { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// Holds StateProvinceInfoModel items, which have no Country member. A CountryModel graph
        /// therefore cannot loop back to itself through its provinces.
        /// </summary>
        public System.Collections.Generic.List<StateProvinceInfoModel> StateProvinces { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public System.DateTime? ModifiedOn { get; set; }
        public UserModel CreatedByUser { get; set; }
        public UserModel ModifiedByUser { get; set; }
    }

    public partial class CustomerModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        public string Name { get; set; }
        public string Description { get; set; }
        public int Version { get; set; }
        public System.DateTime? VersionedOn { get; set; }
        public bool Active { get; set; }
        public AddressModel Address { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public System.DateTime? ModifiedOn { get; set; }
        public UserModel CreatedByUser { get; set; }
        public UserModel ModifiedByUser { get; set; }
    }

    public partial class EstimatedCostModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        /// <summary>
        /// Wraps a single decimal, which reads 0 when unset.
        /// </summary>
        public decimal EstimatedCost { get; set; }
    }

    public partial class ExpandedDateModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        /// <summary>
        /// Holds two zone id strings and three nullable DateTime values, Local, User and Utc.
        /// Nothing here computes one from another or checks that they agree.
        /// </summary>
        public string LocalTimeZoneId { get; set; }
        public string UserTimeZoneId { get; set; }
        public System.DateTime? Local { get; set; }
        public System.DateTime? User { get; set; }
        public System.DateTime? Utc { get; set; }
    }

    public partial class LeaseAreaBillingConfigurationModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        /// <summary>
        /// Non-nullable counterparts of the building default fees and grace periods, so unset
        /// values read as 0 and TimeSpan.Zero.
        /// </summary>
        public decimal AdministrationMonthlyFee { get; set; }
        public decimal AdministrationMonthlyPercent { get; set; }
        public System.TimeSpan UseRequestStartTimeGracePeriod { get; set; }
        public decimal StartupFee { get; set; }
        public System.TimeSpan BeforeLeaseGracePeriod { get; set; }
        public decimal BeforeLeaseWithinGracePeriodStartupFee { get; set; }
        public System.TimeSpan AfterLeaseGracePeriod { get; set; }
        public decimal AfterLeaseWithinGracePeriodStartupFee { get; set; }
        public System.TimeSpan BetweenRequestsGracePeriod { get; set; }
        public decimal BetweenRequestsWithinGracePeriodStartupFee { get; set; }
        public decimal CancellationFee { get; set; }
        public System.TimeSpan MinimumBillTime { get; set; }
    }

    public partial class LeaseAreaPickerModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        /// <summary>
        /// Flattens the whole customer, building, tenant and lease chain into id and name pairs, so
        /// one row is enough to label a lease area.
        /// </summary>
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public int BuildingId { get; set; }
        public string BuildingName { get; set; }
        public int TenantId { get; set; }
        public string TenantName { get; set; }
        public int LeaseId { get; set; }
        public string LeaseName { get; set; }
        public string Name { get; set; }
    }

    public partial class LeaseAreaModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public int Version { get; set; }
        public System.DateTime? VersionedOn { get; set; }
        /// <summary>
        /// Both configuration objects are null until assigned.
        /// </summary>
        public LeaseAreaBillingConfigurationModel LeaseAreaBillingConfiguration { get; set; }
        public LeaseAreaRequestConfigurationModel LeaseAreaRequestConfiguration { get; set; }
        /// <summary>
        /// Lease and Tenant nest full models, while Building uses the slim BuildingInfoModel.
        /// </summary>
        public LeaseModel Lease { get; set; }
        public TenantModel Tenant { get; set; }
        public BuildingInfoModel Building { get; set; }
        public CustomerModel Customer { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public System.DateTime? ModifiedOn { get; set; }
        public UserModel CreatedByUser { get; set; }
        public UserModel ModifiedByUser { get; set; }
        /// <summary>
        /// ServiceTypes and ServiceRequestTypes are separate collections of the same type, and none
        /// of these five collections is initialised.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ServiceTypeModel> ServiceTypes { get; set; }
        public System.Collections.Generic.IEnumerable<ServiceTypeModel> ServiceRequestTypes { get; set; }
        public System.Collections.Generic.IEnumerable<ServiceHourModel> ServiceRequestHours { get; set; }
        public System.Collections.Generic.IEnumerable<ServiceRequestDurationModel> ServiceRequestDurations { get; set; }
        /// <summary>
        /// Each LeaseAreaRateModel points back to a LeaseAreaModel through its LeaseArea member, so
        /// a filled graph can loop back to this object.
        /// </summary>
        public System.Collections.Generic.IEnumerable<LeaseAreaRateModel> LeaseAreaRates { get; set; }
    }

    public partial class LeaseAreaRateModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        public decimal Rate { get; set; }
        public LeaseRateModel LeaseRate { get; set; }
        public LeaseAreaModel LeaseArea { get; set; }
    }

    public partial class LeaseAreaRequestConfigurationModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        /// <summary>
        /// Mirrors most BuildingAreaDefaultModel request and notification switches but has no
        /// SeparateLeaseHoursPerServiceType flag. The joint HVAC-and-light switch is spelled
        /// ControlHvacAndLightTogether here.
        /// </summary>
        public bool EnableRequests { get; set; }
        public bool EnableRecurringRequests { get; set; }
        public bool EnableManagerRecurringRequests { get; set; }
        public bool EnableUserRecurringRequests { get; set; }
        public bool NotifyRequester { get; set; }
        public bool NotifyPropertyManager { get; set; }
        public bool NotifyBuildingEngineer { get; set; }
        public bool NotifyTenantManager { get; set; }
        public bool ControlHvacAndLightTogether { get; set; }
        public bool EnableHVACRecurringRequests { get; set; }
        public bool EnableLightingRecurringRequests { get; set; }
        public bool RequirePlatformUserRequestReference { get; set; }
        public bool RequireTenantUserRequestReference { get; set; }
    }

    public partial class LeaseAreaSearchRequest : Talmetra.Mobile.OTHVAC.Requests.ApiRequest {
        /// <summary>
        /// The ids are nullable, so any of them can be left unset. The name strings are null when
        /// unset, and ShowHidden reads false.
        /// </summary>
        public int? CustomerId { get; set; }
        public int? BuildingId { get; set; }
        public int? TenantId { get; set; }
        public int? LeaseId { get; set; }
        public int? LeaseAreaId { get; set; }
        public string Name { get; set; }
        public string LeaseAreaName { get; set; }
        public string LeaseName { get; set; }
        public string TenantName { get; set; }
        public string BuildingName { get; set; }
        public string CustomerName { get; set; }
        public int? BuildingGroupId { get; set; }
        public string BuildingGroupName { get; set; }
        public bool ShowHidden { get; set; }
    }

    public partial class LeaseModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public bool IsLeaseMonthToMonth { get; set; }
        public string ExternalAccountingLeaseId { get; set; }
        public int Version { get; set; }
        public System.DateTime? VersionedOn { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so unset values read as DateTime.MinValue.
        /// IsLeaseMonthToMonth is a separate flag.
        /// </summary>
        public System.DateTime CommencementDate { get; set; }
        public System.DateTime ExpirationDate { get; set; }
        public AddressModel PhysicalAddress { get; set; }
        public AddressModel BillToAddress { get; set; }
        public CustomerModel Customer { get; set; }
        public BuildingInfoModel Building { get; set; }
        public TenantModel Tenant { get; set; }
        /// <summary>
        /// Each LeaseRateModel carries a Lease member that can point back here, so the graph can
        /// loop.
        /// </summary>
        public System.Collections.Generic.IEnumerable<LeaseRateModel> LeaseRates { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public System.DateTime? ModifiedOn { get; set; }
        public UserModel CreatedByUser { get; set; }
        public UserModel ModifiedByUser { get; set; }
    }

    public partial class LeaseRateModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        public decimal Rate { get; set; }
        /// <summary>
        /// Both ends of the validity window are non-nullable DateTime values. Nothing in this type
        /// requires the start to come before the end.
        /// </summary>
        public System.DateTime ValidStartDate { get; set; }
        public System.DateTime ValidEndDate { get; set; }
        public ServiceTypeModel ServiceType { get; set; }
        public LeaseModel Lease { get; set; }
    }

    public partial class PermissionRecordInfoModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        /// <summary>
        /// Base for PermissionRecordModel, which adds only audit fields.
        /// </summary>
        public string Name { get; set; }
        public string Description { get; set; }
        public string SystemName { get; set; }
        public string Category { get; set; }
    }

    public partial class PermissionRecordModel : PermissionRecordInfoModel {
        public System.DateTime? CreatedOn { get; set; }
        public System.DateTime? ModifiedOn { get; set; }
        public UserModel CreatedByUser { get; set; }
        public UserModel ModifiedByUser { get; set; }
    }

    public partial class PickerModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        /// <summary>
        /// Groups the three picker lists; none is initialised, so each is null until assigned.
        /// </summary>
        public System.Collections.Generic.List<BuildingPickerModel> Buildings { get; set; }
        public System.Collections.Generic.List<TenantPickerModel> Tenants { get; set; }
        public System.Collections.Generic.List<LeaseAreaPickerModel> LeaseAreas { get; set; }
    }

    public partial class RegionInfoModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        public string Name { get; set; }
        public string Description { get; set; }
    }

    public partial class RegionModel : RegionInfoModel {
        public bool Active { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public System.DateTime? ModifiedOn { get; set; }
        public UserModel CreatedByUser { get; set; }
        public UserModel ModifiedByUser { get; set; }
    }

    public partial class RemittanceAddressModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        /// <summary>
        /// Refers to its customer by the int CustomerId only, and nests a full AddressModel.
        /// </summary>
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public int CustomerId { get; set; }
        public AddressModel Address { get; set; }
    }

    public partial class ScheduledRequestConfigurationModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        /// <summary>
        /// Boundary dates use UnspecificDateTime, unlike the DateTime fields elsewhere in this
        /// file.
        /// </summary>
        public UnspecificDateTime BuildingGoLiveDate { get; set; }
        public UnspecificDateTime LeaseCommencementDate { get; set; }
        public UnspecificDateTime LeaseExpirationDate { get; set; }
        public bool RequireDescription { get; set; }
        public bool AllowNonBillableRequests { get; set; }
        public bool LeaseIsMonthToMonth { get; set; }
        /// <summary>
        /// Stored as doubles, unlike the int minute counts on BuildingModel.
        /// </summary>
        public double MinRequestDuration { get; set; }
        public double MaxRequestDuration { get; set; }
        public UnspecificDateTime MinStartDate { get; set; }
        public UnspecificDateTime MaxStartDate { get; set; }
        public Talmetra.Mobile.OTHVAC.Core.CommonModel Customer { get; set; }
        public Talmetra.Mobile.OTHVAC.Core.CommonModel Building { get; set; }
        public Talmetra.Mobile.OTHVAC.Core.CommonModel Tenant { get; set; }
        public Talmetra.Mobile.OTHVAC.Core.CommonModel Lease { get; set; }
        public Talmetra.Mobile.OTHVAC.Core.CommonModel LeaseArea { get; set; }
        /// <summary>
        /// Starts as an empty list, so iterating it on a new instance is fine without a null check.
        /// </summary>
        public System.Collections.Generic.List<ServiceSettingsModel> AvailableServiceSettings { get; set; } = new System.Collections.Generic.List<ServiceSettingsModel>();
        /// <summary>
        /// Reads ConfigurationStatus.Default when unset, because Default is the first member with
        /// numeric value 0.
        /// </summary>
        public ScheduledRequestConfigurationModel.ConfigurationStatus Status { get; set; }
        public TimeZoneInfoModel TimeZone { get; set; }

        /// <summary>
        /// Members take implicit values 0 to 5, for example Inactive is 5. Reordering or inserting
        /// members changes those numbers anywhere they are stored or sent as integers.
        /// </summary>
        public enum ConfigurationStatus {
            Default,
            ServiceDisabled,
            LeaseExpired,
            NoAvailableServices,
            NoPointsWithService,
            Inactive
        }

        public partial class ServiceSettingsModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
            public bool Enabled { get; set; }
            /// <summary>
            /// Unlike ServiceHours and ServiceDurations, this list is not initialised and is null
            /// until assigned.
            /// </summary>
            public System.Collections.Generic.List<Talmetra.Mobile.OTHVAC.Models.Enums.ScheduledRequestType> AvailableScheduledRequestTypes { get; set; }
            public Talmetra.Mobile.OTHVAC.Core.CommonModel ServiceType { get; set; }
            /// <summary>
            /// Inside ServiceSettingsModel, the unqualified names ServiceHourModel and
            /// ServiceDurationModel resolve to the nested types below, not to the top-level
            /// ServiceHourModel.
            /// </summary>
            public System.Collections.Generic.List<ServiceHourModel> ServiceHours { get; set; } = new System.Collections.Generic.List<ServiceHourModel>();
            public System.Collections.Generic.List<ServiceDurationModel> ServiceDurations { get; set; } = new System.Collections.Generic.List<ServiceDurationModel>();

            public partial class ServiceHourModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
                /// <summary>
                /// This nested hour type refers to its service type through CommonModel, whereas
                /// the top-level ServiceHourModel uses ServiceTypeModel.
                /// </summary>
                public Talmetra.Mobile.OTHVAC.Core.CommonModel ServiceType { get; set; }
                public System.DayOfWeek DayOfWeek { get; set; }
                public System.TimeSpan StartTime { get; set; }
                public System.TimeSpan EndTime { get; set; }
                public bool OnDemand { get; set; }
            }

            public partial class ServiceDurationModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
                public Talmetra.Mobile.OTHVAC.Core.CommonModel ServiceType { get; set; }
                /// <summary>
                /// Whole hours as an int. Unlike ServiceRequestDurationModel, this nested type has
                /// no UserRole.
                /// </summary>
                public int DurationHours { get; set; }
            }
        }
    }

    public partial class ScheduledRequestInstanceModel : BaseScheduledRequestModel {
        /// <summary>
        /// This part supplies the members of the class that is declared empty alongside
        /// BaseScheduledRequestModel.
        /// </summary>
        public int ScheduledRequestId { get; set; }
        public ExpandedDateModel AcknowledgeDateExpanded { get; set; }
    }

    public partial class ScheduledRequestModel : BaseScheduledRequestModel {
        /// <summary>
        /// RecurrenceType and DisableServiceType start at their None members, set by explicit
        /// initialisers. Frequency stays null unless set.
        /// </summary>
        public Talmetra.Mobile.OTHVAC.Models.Enums.RecurrenceType RecurrenceType { get; set; } = Talmetra.Mobile.OTHVAC.Models.Enums.RecurrenceType.None;
        public Talmetra.Mobile.OTHVAC.Models.Enums.DisableServiceType DisableServiceType { get; set; } = Talmetra.Mobile.OTHVAC.Models.Enums.DisableServiceType.None;
        public System.TimeSpan? Frequency { get; set; }
        /// <summary>
        /// Both flags read false until set.
        /// </summary>
        public bool NotBillable { get; set; }
        public bool Cancelled { get; set; }
    }

    public partial class ServiceHourModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        /// <summary>
        /// Top-level hour type, used by BuildingAreaDefaultModel and LeaseAreaModel; it is distinct
        /// from the nested ServiceSettingsModel.ServiceHourModel.
        /// </summary>
        public ServiceTypeModel ServiceType { get; set; }
        public System.TimeSpan StartTime { get; set; }
        public System.TimeSpan EndTime { get; set; }
        public System.DayOfWeek DayOfWeek { get; set; }
        public bool OnDemand { get; set; }
    }

    public partial class ServiceRequestDurationModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        public ServiceTypeModel ServiceType { get; set; }
        public int DurationHours { get; set; }
        /// <summary>
        /// Ties a duration to a user role, which the nested ServiceDurationModel does not do.
        /// </summary>
        public UserRoleInfoModel UserRole { get; set; }
    }

    public partial class ServiceTypeModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        public string Name { get; set; }
        public string Description { get; set; }
        public string SystemName { get; set; }
    }

    public partial class StateProvinceInfoModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Abbreviation { get; set; }
    }

    public partial class StateProvinceModel : StateProvinceInfoModel {
        public bool Active { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// Refers to its country through the slim CountryInfoModel.
        /// </summary>
        public CountryInfoModel Country { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public System.DateTime? ModifiedOn { get; set; }
        public UserModel CreatedByUser { get; set; }
        public UserModel ModifiedByUser { get; set; }
    }

    public partial class TenantModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public int Version { get; set; }
        public System.DateTime? VersionedOn { get; set; }
        /// <summary>
        /// Nests a full CustomerModel, so a loaded tenant carries its customer's address and audit
        /// data.
        /// </summary>
        public CustomerModel Customer { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public System.DateTime? ModifiedOn { get; set; }
        public UserModel CreatedByUser { get; set; }
        public UserModel ModifiedByUser { get; set; }
    }

    public partial class TenantPickerModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        /// <summary>
        /// Tenant picker rows keep only the building id and name, not the customer.
        /// </summary>
        public int BuildingId { get; set; }
        public string BuildingName { get; set; }
        public string Name { get; set; }
    }

    public partial class TimeZoneInfoModel : Talmetra.Mobile.OTHVAC.Core.BaseModel {
        /// <summary>
        /// Holds zone names and a fixed BaseUtcOffset as data only. Nothing in this type converts
        /// times or applies daylight saving rules.
        /// </summary>
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public string DaylightName { get; set; }
        public string StandardName { get; set; }
        public System.TimeSpan BaseUtcOffset { get; set; }
        public bool SupportsDaylightSavingTime { get; set; }
    }
}
