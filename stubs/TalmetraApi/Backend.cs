// Stand-in: a small working replacement of the app's back end (the API), for this machine only.
// The work behind each endpoint, on the data loaded from data.json. Changes (tokens, resets, new
// and cancelled requests) live in memory until the server stops; the file is only read.
using System.Globalization;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Models.Enums;
using Talmetra.Mobile.OTHVAC.Requests;
using ServiceSettings = Talmetra.Mobile.OTHVAC.Models.ScheduledRequestConfigurationModel.ServiceSettingsModel;

namespace TalmetraApi
{
    /// <summary>An answer: the HTTP status and either the Data or an error message.</summary>
    public record Answer(int Status, object Data, string Message = null)
    {
        public static Answer Ok(object data) => new(200, data);
        public static Answer Fail(int status, string message) => new(status, null, message);
    }

    public class Backend
    {
        readonly ApiData _data;
        readonly Dictionary<string, User> _tokens = new();
        readonly List<(string Email, DateTime On)> _resets = new();

        public Backend(ApiData data) => _data = data;

        public User UserFor(string token)
        {
            lock (_data) return token != null && _tokens.TryGetValue(token, out var user) ? user : null;
        }

        public Answer Login(string email, string password)
        {
            lock (_data)
            {
                var user = _data.Users.FirstOrDefault(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase));
                if (user == null || user.Password != password)
                    return Answer.Fail(401, "The email or password is not correct.");

                var token = Guid.NewGuid().ToString("N");
                _tokens[token] = user;
                var areas = Areas(user);
                var tenants = areas.Select(TenantOf).Distinct().ToList();
                var buildings = tenants.Select(BuildingOf).Distinct().ToList();
                return Answer.Ok(new AuthModel
                {
                    UserGuid = user.UserGuid, Username = user.Email, Email = user.Email,
                    FirstName = user.FirstName, LastName = user.LastName, Company = user.Company,
                    Active = true, LanguageId = 1, TimezoneId = TimeZoneInfo.Local.Id, Token = token,
                    Context = new ContextReference
                    {
                        Customers = buildings.Select(CustomerOf).Distinct().Select(Common).ToList(),
                        Buildings = buildings.Select(Common).ToList(),
                        Tenants = tenants.Select(Common).ToList(),
                        Leases = areas.GroupBy(a => a.LeaseId).Select(g => Common(LeaseOf(g.First()))).ToList(),
                        LeaseAreas = areas.Select(Common).ToList(),
                    },
                });
            }
        }

        public Answer ForgotPassword(string email)
        {
            lock (_data)
            {
                var user = _data.Users.FirstOrDefault(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase));
                if (user == null)
                    return Answer.Fail(404, "No user has this email.");
                _resets.Add((user.Email, DateTime.Now));
                return Answer.Ok($"A password reset link was sent to {user.Email}.");
            }
        }

        public Answer Picker(User user)
        {
            lock (_data)
            {
                var areas = Areas(user);
                var tenants = areas.Select(TenantOf).Distinct().ToList();
                return Answer.Ok(new[] { new PickerModel
                {
                    Buildings = tenants.Select(BuildingOf).Distinct().Select(b => new BuildingPickerModel
                    {
                        Id = b.Id, Name = b.Name, AddressString = b.Address, CustomerId = b.CustomerId, CustomerName = CustomerOf(b).Name,
                    }).ToList(),
                    Tenants = tenants.Select(t => new TenantPickerModel { Id = t.Id, Name = t.Name, BuildingId = t.BuildingId, BuildingName = BuildingOf(t).Name }).ToList(),
                    LeaseAreas = areas.Select(a =>
                    {
                        var tenant = TenantOf(a);
                        var building = BuildingOf(tenant);
                        return new LeaseAreaPickerModel
                        {
                            Id = a.Id, Name = a.Name, LeaseId = a.LeaseId, LeaseName = a.LeaseName,
                            TenantId = tenant.Id, TenantName = tenant.Name, BuildingId = building.Id, BuildingName = building.Name,
                            CustomerId = building.CustomerId, CustomerName = CustomerOf(building).Name,
                        };
                    }).ToList(),
                } });
            }
        }

        /// <summary>
        /// Calendar days between StartDate and EndDate (en-US "MM/d/yyyy hh:mm:ss tt", as the app
        /// writes them) with the instances of the requests in the areas the user may see.
        /// </summary>
        public Answer Calendar(User user, string startDate, string endDate, int? buildingId, int? tenantId, int? leaseAreaId)
        {
            var en = CultureInfo.GetCultureInfo("en-US");
            if (!DateTime.TryParseExact(startDate, "MM/d/yyyy hh:mm:ss tt", en, DateTimeStyles.None, out var start)
                || !DateTime.TryParseExact(endDate, "MM/d/yyyy hh:mm:ss tt", en, DateTimeStyles.None, out var end))
                return Answer.Fail(400, "StartDate and EndDate are required, written as MM/d/yyyy hh:mm:ss tt (en-US).");

            lock (_data)
            {
                var areas = Areas(user)
                    .Where(a => (leaseAreaId == null || a.Id == leaseAreaId)
                        && (tenantId == null || a.TenantId == tenantId)
                        && (buildingId == null || TenantOf(a).BuildingId == buildingId))
                    .Select(a => a.Id).ToHashSet();
                var days = _data.Requests
                    .Where(r => areas.Contains(r.LeaseAreaId))
                    .SelectMany(r => r.Days(start, end).Select(day => Instance(r, day)))
                    .Where(i => i.StartDate + i.StartTime >= start && i.StartDate + i.StartTime < end)
                    .GroupBy(i => i.StartDate)
                    .OrderBy(g => g.Key)
                    .Select(g => new CalendarModel
                    {
                        Id = g.Key.Year * 10000 + g.Key.Month * 100 + g.Key.Day,
                        Holidays = new List<CalendarModel.HolidayModel>(),
                        ScheduledRequests = new List<ScheduledRequestModel>(),
                        Instances = g.OrderBy(i => i.StartTime).ToList(),
                    });
                return Answer.Ok(days.ToList());
            }
        }

        public Answer Configuration(User user, int leaseAreaId)
        {
            lock (_data)
            {
                var area = Areas(user).FirstOrDefault(a => a.Id == leaseAreaId);
                return area == null
                    ? Answer.Fail(404, $"Lease area {leaseAreaId} is not one you may book for.")
                    : Answer.Ok(new[] { ConfigurationOf(area) });
            }
        }

        /// <summary>Checks a new request against its lease area's configuration and stores it for the user.</summary>
        public Answer Create(User user, ScheduledRequestModel model)
        {
            lock (_data)
            {
                var area = Areas(user).FirstOrDefault(a => a.Id == model?.LeaseArea?.Id);
                if (area == null)
                    return Answer.Fail(400, "The lease area is missing or not one you may book for.");

                var config = ConfigurationOf(area);
                var service = config.AvailableServiceSettings.FirstOrDefault(s => s.ServiceType.Id == model.ServiceType?.Id);
                if (service == null || !service.Enabled)
                    return Answer.Fail(400, "This service is not offered in the lease area.");
                if (!service.AvailableScheduledRequestTypes.Contains(model.ScheduledRequestType))
                    return Answer.Fail(400, $"A {model.ScheduledRequestType} request is not offered for {service.ServiceType.Name}.");
                if (model.Duration.TotalMinutes < config.MinRequestDuration || model.Duration.TotalMinutes > config.MaxRequestDuration)
                    return Answer.Fail(400, $"The duration must be between {config.MinRequestDuration} and {config.MaxRequestDuration} minutes.");
                if (model.StartDate.Date < (DateTime)config.MinStartDate || model.StartDate.Date > (DateTime)config.MaxStartDate)
                    return Answer.Fail(400, $"The start date must be between {(DateTime)config.MinStartDate:yyyy-MM-dd} and {(DateTime)config.MaxStartDate:yyyy-MM-dd}.");

                var weekly = model.ScheduledRequestType == ScheduledRequestType.RecurringActivation;
                if (weekly && (model.Occurrences == ScheduleRecurrence.None || model.EndDate == null || model.EndDate.Value.Date < model.StartDate.Date))
                    return Answer.Fail(400, "A weekly request needs at least one weekday and an end date on or after its start date.");

                var request = new StoredRequest
                {
                    Id = _data.Requests.Select(r => r.Id).DefaultIfEmpty().Max() + 1,
                    LeaseAreaId = area.Id, ServiceTypeId = service.ServiceType.Id, CreatedBy = user.UserGuid,
                    ScheduledRequestType = model.ScheduledRequestType, Occurrences = weekly ? model.Occurrences : ScheduleRecurrence.None,
                    StartDate = model.StartDate.Date, StartTime = model.StartTime, Duration = model.Duration,
                    EndDate = weekly ? model.EndDate.Value.Date : null, Description = model.Description, CreatedOn = DateTime.Now,
                };
                _data.Requests.Add(request);
                return Answer.Ok(new[] { Model(request) });
            }
        }

        /// <summary>Cancels the whole request, or only its occurrence on date (yyyy-MM-dd).</summary>
        public Answer Cancel(User user, int id, string date)
        {
            lock (_data)
            {
                var areas = Areas(user).Select(a => a.Id).ToHashSet();
                var request = _data.Requests.FirstOrDefault(r => r.Id == id && areas.Contains(r.LeaseAreaId));
                if (request == null)
                    return Answer.Fail(404, $"Request {id} was not found.");

                if (date == null)
                {
                    request.Cancelled = true;
                }
                else
                {
                    if (!DateTime.TryParseExact(date, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var day))
                        return Answer.Fail(400, "The date must be written as yyyy-MM-dd.");
                    if (!request.Days(day, day).Any())
                        return Answer.Fail(404, $"Request {id} has no occurrence on {date}.");
                    if (!request.CancelledDates.Contains(day))
                        request.CancelledDates.Add(day);
                }
                return Answer.Ok(new[] { Model(request) });
            }
        }

        /// <summary>The lease area's hourly rate times the duration in minutes / 60.</summary>
        public Answer Estimate(User user, CalculateEstimatedCostRequest request)
        {
            lock (_data)
            {
                var area = Areas(user).FirstOrDefault(a => a.Id == request?.LeaseAreaId);
                if (area == null)
                    return Answer.Fail(404, "The lease area is missing or not one you may book for.");
                return Answer.Ok(new[] { new EstimatedCostModel { EstimatedCost = Math.Round(area.HourlyRate * (decimal)request.Duration / 60, 2) } });
            }
        }

        ScheduledRequestConfigurationModel ConfigurationOf(LeaseArea area)
        {
            var tenant = TenantOf(area);
            var building = BuildingOf(tenant);
            var config = new ScheduledRequestConfigurationModel
            {
                Id = area.Id,
                MinRequestDuration = building.MinRequestDuration,
                MaxRequestDuration = building.MaxRequestDuration,
                MinStartDate = DateTime.Today,
                MaxStartDate = DateTime.Today.AddDays(building.MaxDaysAhead),
                Customer = Common(CustomerOf(building)), Building = Common(building), Tenant = Common(tenant),
                Lease = Common(LeaseOf(area)), LeaseArea = Common(area),
            };
            foreach (var type in _data.ServiceTypes.OrderBy(s => s.Id))
            {
                var service = Common(type);
                config.AvailableServiceSettings.Add(new ServiceSettings
                {
                    Id = type.Id,
                    ServiceType = service,
                    Enabled = area.Rates.ContainsKey(type.Id),
                    AvailableScheduledRequestTypes = type.AllowRecurring
                        ? new List<ScheduledRequestType> { ScheduledRequestType.OneTimeActivation, ScheduledRequestType.RecurringActivation }
                        : new List<ScheduledRequestType> { ScheduledRequestType.OneTimeActivation },
                    ServiceHours = building.ServiceHours.Select(h => new ServiceSettings.ServiceHourModel
                    {
                        ServiceType = service, DayOfWeek = h.DayOfWeek, StartTime = h.StartTime, EndTime = h.EndTime,
                    }).ToList(),
                    ServiceDurations = Enumerable.Range(1, building.MaxRequestDuration / 60)
                        .Where(hours => hours * 60 >= building.MinRequestDuration)
                        .Select(hours => new ServiceSettings.ServiceDurationModel { ServiceType = service, DurationHours = hours }).ToList(),
                });
            }
            return config;
        }

        ScheduledRequestInstanceModel Instance(StoredRequest request, DateTime day)
        {
            var start = day + request.StartTime;
            var end = start + request.Duration;
            var now = DateTime.Now;
            var instance = Fill(new ScheduledRequestInstanceModel(), request);
            instance.Id = request.Id * 100000 + (int)(day - request.StartDate.Date).TotalDays;
            instance.ScheduledRequestId = request.Id;
            instance.StartDate = day;
            instance.EndDate = end.Date;
            instance.EndTime = end.TimeOfDay;
            instance.Status = request.Cancelled || request.CancelledDates.Contains(day) ? ScheduledRequestStatusComputed.Cancelled
                : now < start ? ScheduledRequestStatusComputed.Active
                : now < end ? ScheduledRequestStatusComputed.Running
                : ScheduledRequestStatusComputed.Completed;
            return instance;
        }

        ScheduledRequestModel Model(StoredRequest request)
        {
            var model = Fill(new ScheduledRequestModel(), request);
            var last = request.IsWeekly ? request.EndDate.Value + request.StartTime + request.Duration : request.StartDate + request.StartTime + request.Duration;
            model.Id = request.Id;
            model.RecurrenceType = request.IsWeekly ? RecurrenceType.Weekly : RecurrenceType.None;
            model.Cancelled = request.Cancelled;
            model.EndDate = request.IsWeekly ? request.EndDate : last.Date;
            model.EndTime = request.IsWeekly ? null : last.TimeOfDay;
            model.Status = request.Cancelled ? ScheduledRequestStatusComputed.Cancelled
                : DateTime.Now < last ? ScheduledRequestStatusComputed.Active : ScheduledRequestStatusComputed.Completed;
            return model;
        }

        /// <summary>Fills what a stored request and each of its instances share.</summary>
        T Fill<T>(T model, StoredRequest request) where T : BaseScheduledRequestModel
        {
            var area = _data.LeaseAreas.First(a => a.Id == request.LeaseAreaId);
            var tenant = TenantOf(area);
            var building = BuildingOf(tenant);
            var creator = _data.Users.FirstOrDefault(u => u.UserGuid == request.CreatedBy);
            model.ScheduledRequestType = request.ScheduledRequestType;
            model.Occurrences = request.Occurrences;
            model.Customer = Common(CustomerOf(building));
            model.Building = Common(building);
            model.Tenant = Common(tenant);
            model.Lease = Common(LeaseOf(area));
            model.LeaseArea = Common(area);
            model.ServiceType = Common(_data.ServiceTypes.First(s => s.Id == request.ServiceTypeId));
            model.CreatedByUser = creator == null ? new UserModel { UserGuid = request.CreatedBy } : new UserModel
            {
                UserGuid = creator.UserGuid, Username = creator.Email, Email = creator.Email, FirstName = creator.FirstName, LastName = creator.LastName,
            };
            model.StartDate = request.StartDate;
            model.StartTime = request.StartTime;
            model.Duration = request.Duration;
            model.Description = request.Description;
            model.EstimatedInstanceCost = Math.Round(area.RateFor(request.ServiceTypeId) * (decimal)request.Duration.TotalHours, 2);
            return model;
        }

        List<LeaseArea> Areas(User user) => _data.LeaseAreas.Where(a => user.LeaseAreaIds.Contains(a.Id)).ToList();
        Tenant TenantOf(LeaseArea area) => _data.Tenants.First(t => t.Id == area.TenantId);
        Building BuildingOf(Tenant tenant) => _data.Buildings.First(b => b.Id == tenant.BuildingId);
        Item CustomerOf(Building building) => _data.Customers.First(c => c.Id == building.CustomerId);
        static Item LeaseOf(LeaseArea area) => new Item { Id = area.LeaseId, Name = area.LeaseName };

        static CommonModel Common(Item item) => new CommonModel
        {
            Id = item.Id, Name = item.Name, SystemName = (item as ServiceTypeItem)?.SystemName, Active = true,
        };
    }
}
