/*
 * Drives a form for scheduling a service request on a chosen lease area. It loads that area's
 * configuration from a scheduled-request store and turns it into picker lists for service, whole
 * hours and minutes, then keeps dependent values in step as the user picks.
 * ExecuteLoadConfiguration must run after LeaseArea is set, and it fills the lists, date bounds
 * and defaults on a worker thread. Selecting a service updates CanRecurr, selecting a date updates
 * StartTime, and setting IsRecurring rebuilds RecurrenceLabel from the shared recurrence context.
 * Both SelectedService and SelectedDate read the loaded configuration field, so it must be loaded
 * before a service with a positive Id is chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Models.Enums;
using Talmetra.Mobile.OTHVAC.Services;
using Talmetra.Mobile.OTHVAC.Views;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Talmetra.Mobile.OTHVAC.ViewModels
{
    public class CreateRequestDetailsViewModel : BaseViewModel
    {  
        /// <summary>
        /// Each view model creates its own store instance, and ExecuteLoadConfiguration is its only
        /// user here.
        /// </summary>
        private ScheduledRequestDataStore _requestStore = new ScheduledRequestDataStore();

        private bool _isRecurring;
        
        /// <summary>
        /// MinDate and MaxDate start at the widest DateTime range and are narrowed only when a
        /// configuration with services loads.
        /// </summary>
        private DateTime _minDate = DateTime.MinValue; 
        public DateTime MinDate
        {
            get { return _minDate; }
            set { SetProperty(ref _minDate, value); }
        }
        
        private DateTime _maxDate = DateTime.MaxValue; 
        public DateTime MaxDate
        {
            get { return _maxDate; }
            set { SetProperty(ref _maxDate, value); }
        }
        
        private bool _canRecurr;
        private bool _hasServices;
        
        /// <summary>
        /// The guards in SelectedDate and SelectedService skip their lookups unless this is
        /// non-null with an Id above zero.
        /// </summary>
        private CommonModel _selectedService = new CommonModel();
        public TimeSpan StartTime
        {
            get { return _startTime; }
            set { SetProperty(ref _startTime, value); }
        }

        private TimeSpan _startTime;
        private DateTime _selectedDate;
        public DateTime SelectedDate
        {
            get { return _selectedDate; }
            set
            {
                SetProperty(ref _selectedDate, value);
                    // The start time follows from the picked date's weekday. If that day's service
                    // hours end later than now, or the date is after today, the start is that end
                    // time; otherwise it is now.
                    if (_selectedService != null
                        && _selectedService.Id > 0)
                    {
                        // _configuration must be non-null here. The ?. chain yields null when the
                        // settings or hours list is missing, and SingleOrDefault throws if more
                        // than one setting matches the service or more than one entry matches the
                        // weekday.
                        var hours = _configuration.AvailableServiceSettings?
                            .Where(p => p.ServiceType.Id == _selectedService.Id)
                            .SingleOrDefault()?.ServiceHours?.Where(p => p.DayOfWeek == value.DayOfWeek)
                            .SingleOrDefault();


                        // Example: an EndTime of 18:00 and a date after today gives 18:00. Today
                        // at 19:00 with the same EndTime gives the current time of day, as does
                        // any day with no hours entry.
                        if (hours != null && (value.Date > DateTime.Today || hours.EndTime > DateTime.Now.TimeOfDay))
                        {
                            StartTime = hours.EndTime;
                        }
                        else
                        {
                            StartTime = DateTime.Now.TimeOfDay;
                        }
                    }
            }
        }

        public CommonModel SelectedService
        {
            get { return _selectedService; }
            set
            {
                try
                {
                    SetProperty(ref _selectedService, value);

                    if (_selectedService != null
                        && _selectedService.Id > 0)
                    {
                        // Single throws unless exactly one setting matches the service; the
                        // exception is caught and dropped, so CanRecurr keeps its previous value.
                        CanRecurr = _configuration.AvailableServiceSettings.Where(p =>
                            p.ServiceType.Id == _selectedService.Id).Single().AvailableScheduledRequestTypes
                            .Contains(ScheduledRequestType.RecurringActivation);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private List<CommonModel> _serviceOptions = new List<CommonModel>();
        public List<CommonModel> ServiceOptions
        {
            get { return _serviceOptions; }
            private set { SetProperty(ref _serviceOptions, value); }
        }
        
        private List<CommonModel> _durationOptions = new List<CommonModel>();
        public List<CommonModel> DurationOptions
        {
            get { return _durationOptions; }
            private set { SetProperty(ref _durationOptions, value); }
        }
        
        private CommonModel _selectedDuration = new CommonModel();
        public CommonModel SelectedDuration
        {
            get { return _selectedDuration; }
            set { SetProperty(ref _selectedDuration, value); }
        }
        
        private List<CommonModel> _durationMinuteOptions = new List<CommonModel>();
        public List<CommonModel> DurationMinuteOptions
        {
            get { return _durationMinuteOptions; }
            private set { SetProperty(ref _durationMinuteOptions, value); }
        }
        
        private CommonModel _selectedMinuteDuration = new CommonModel();
        public CommonModel SelectedMinuteDuration
        {
            get { return _selectedMinuteDuration; }
            set { SetProperty(ref _selectedMinuteDuration, value); }
        }

        
        /// <summary>
        /// Holds 240.00 until set, but EstimatedCostString stays null until EstimatedCost is
        /// assigned, because only that setter fills it.
        /// </summary>
        private double _estimatedCost = 240.00;

        public double EstimatedCost
        {
            get { return _estimatedCost; }
            set
            {
                SetProperty(ref _estimatedCost, value);
                // Keeps the string in step, formatted as currency for the current culture (for
                // example 240 as $240.00 under en-US), and raises its change under
                // EstimatedCostString.
                SetProperty(ref _estimatedCostString, value.ToString("C"), nameof(EstimatedCostString));
            }
        }

        private string _estimatedCostString;
        public string EstimatedCostString
        {
            get { return _estimatedCostString; }
            set
            {
                SetProperty(ref _estimatedCostString, value);
                OnPropertyChanged("EstimatedCostString");
            }
        }

        public bool HasServices
        {
            get { return _hasServices; }
            set
            {
                SetProperty(ref _hasServices, value);
                // CanScheduleServices is computed with no backing field, so its change has to be
                // raised here by hand.
                OnPropertyChanged("CanScheduleServices");
            }
        }

        public bool CanScheduleServices
        {
            get
            {
                return !_hasServices;
            }
        }

        public bool CanRecurr
        {
            get { return _canRecurr; }
            set { SetProperty(ref _canRecurr, value); }
        }
        
        public bool IsRecurring
        {
            get { return _isRecurring; }
            // The label below is rebuilt on every assignment, even when SetProperty found the
            // value unchanged, so assigning the same value again refreshes it from the current
            // SharedContext.RecurranceContext.
            set
            {
                SetProperty(ref _isRecurring, value);
                
                if (_isRecurring)
                {
                    var days = String.Empty;
                    if (SharedContext.RecurranceContext.OnSunday)
                    {
                        days += ", Sunday";
                    }

                    if (SharedContext.RecurranceContext.OnMonday)
                    {
                        days += ", Monday";
                    }

                    if (SharedContext.RecurranceContext.OnTuesday)
                    {
                        days += ", Tuesday";
                    }

                    if (SharedContext.RecurranceContext.OnWednesday)
                    {
                        days += ", Wednesday";
                    }

                    if (SharedContext.RecurranceContext.OnThursday)
                    {
                        days += ", Thursday";
                    }

                    if (SharedContext.RecurranceContext.OnFriday)
                    {
                        days += ", Friday";
                    }

                    if (SharedContext.RecurranceContext.OnSaturday)
                    {
                        days += ", Saturday";
                    }

                    // Drops the leading ", "; with no day selected the string stays empty.
                    if (days.Length > 0)
                    {
                        days = days.Remove(0, 2);
                    }

                    // Example: Monday, Wednesday and Friday give "Monday, Wednesday, Friday", and
                    // the last comma becomes " and ", which yields "Monday, Wednesday and Friday".
                    // The + 2 skips the comma and its space, and a single day has no comma and is
                    // left as is.
                    var lastCommaIndex = days.LastIndexOf(',');
                    if (lastCommaIndex != -1)
                    {
                        days = days.Substring(0, lastCommaIndex) + " and " + days.Substring(lastCommaIndex + 2, days.Length - lastCommaIndex - 2);
                    }
                    
                    // With no day flagged, days is empty and the label reads "Recurs every  until"
                    // followed by the end date.
                    RecurrenceLabel = string.Format("Recurs every {0} until {1}", days, SharedContext.RecurranceContext.EndDate.ToShortDateString());
                }
                else
                {
                    RecurrenceLabel = "One-time only";
                }
            }
        }
        
        private string _recurrenceLabel;
        public string RecurrenceLabel
        {
            get { return _recurrenceLabel; }
            private set { SetProperty(ref _recurrenceLabel, value); }
        }

        private BuildingPickerModel _building;
        public BuildingPickerModel Building
        {
            get { return _building; }
            set { SetProperty(ref _building, value); }
        }

        private TenantPickerModel _tenant;

        public TenantPickerModel Tenant
        {
            get { return _tenant; }
            set { SetProperty(ref _tenant, value); }
        }
        
        private LeaseAreaPickerModel _area;

        public LeaseAreaPickerModel LeaseArea
        {
            get { return _area; }
            set { SetProperty(ref _area, value); }
        }
        
        private ScheduledRequestConfigurationModel _configuration;

        public ScheduledRequestConfigurationModel Configuration
        {
            get { return _configuration; }
            set { SetProperty(ref _configuration, value); }
        }


        /// <summary>
        /// Only the titles are set here; the lists and defaults wait for ExecuteLoadConfiguration.
        /// </summary>
        public CreateRequestDetailsViewModel()
        {
            this.Title = "Overtime HVAC";

            SubTitle = "";
        }

        public void ExecuteLoadConfiguration()
        {
            // Runs on a thread-pool task and returns at once without handing back the task, so
            // callers can't await it and must watch IsBusy, HasServices and ErrorMessage for the
            // outcome.
            Task.Run(async () =>
            {
                IsBusy = true;
                
                try
                {
                    // Reads LeaseArea through its field, so LeaseArea must be set first, and a
                    // null area ends in the error message. Assigning the field directly raises no
                    // Configuration change.
                    _configuration = await _requestStore.GetConfigurationAsync(_area.Id);
                    

                    if (_configuration != null)
                    {
                        // The option lists are built first because InitDefaultOptions picks their
                        // first entries. A null configuration leaves HasServices unchanged.
                        if (_configuration.AvailableServiceSettings.Count > 0)
                        {
                            InitServiceOptions();
                            InitDurationOptions();
                            InitDurationMinuteOptions();

                            // If these start dates are null the casts throw, which lands in the
                            // catch below with the lists already filled.
                            MinDate = (DateTime)_configuration.MinStartDate;
                            MaxDate = (DateTime)_configuration.MaxStartDate;

                            InitDefaultOptions();
                            // SelectedDate is set once a service is selected, so its start-time
                            // logic runs for the first date.
                            SelectedDate = (DateTime)_configuration.MinStartDate;
                            HasServices = true;
                        }
                        else
                        {
                            HasServices = false;
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure in the load, including one raised by the SelectedDate setter,
                    // ends here with this fixed message. A later successful load does not clear
                    // ErrorMessage.
                    ErrorMessage =
                        "An error occurred loading the configuration.  Please try again later.";
                }
                finally
                {
                    // This method only clears IsInitializing and never sets it to true.
                    IsInitializing = false;
                    IsBusy = false;
                }
            });
        }

        private void InitServiceOptions()
        {
            var options = new List<CommonModel>();

            // Builds one picker entry per service setting, in the configuration's order, copying
            // the service type's Id and Name.
            for (var i = 0; i < _configuration.AvailableServiceSettings.Count; i++)
            {
                options.Add(new CommonModel()
                {
                    Id = _configuration.AvailableServiceSettings[i].ServiceType.Id,
                    Name = _configuration.AvailableServiceSettings[i].ServiceType.Name
                });
            }

            ServiceOptions = options;
        }

        private void InitDurationOptions()
        {
            var options = new List<CommonModel>();

            // Offers whole hours from MinRequestDuration/60 up to but not including
            // MaxRequestDuration/60, skipping zero. Example: min 30 and max 240 give indexes 0 to
            // 3, so the list is "1 hour", "2 hours", "3 hours", and 4 hours is not offered.
            for (int index = (int)(_configuration.MinRequestDuration / 60); index < (int)(_configuration.MaxRequestDuration / 60); index++)
            {
                if (index > 0)
                {
                    options.Add(new CommonModel()
                    {
                        Id = index, 
                        Name = $"{index} hour{(index == 1 ? string.Empty : "s")}"
                    });
                }
            }

            DurationOptions = options;
        }
        
        private void InitDurationMinuteOptions()
        {
            var options = new List<CommonModel>();

            // Offers 0 through 59, using the singular only for 1: "0 minutes", "1 minute", "2
            // minutes".
            for (int index = 0; index < 60; index++)
            {
                options.Add(new CommonModel()
                {
                    Id = index, 
                    Name = $"{index} minute{(index == 1 ? string.Empty : "s")}"
                });
            }

            DurationMinuteOptions = options;
        }

        private void InitDefaultOptions()
        {
            // Blocks the worker thread for one second before the defaults are chosen.
            Thread.Sleep(1000);

            if (ServiceOptions.Count > 0)
            {
                // Setting the first service also sets CanRecurr through the SelectedService
                // setter. This must happen before SelectedDate so that its start-time lookup has a
                // service.
                SelectedService = ServiceOptions[0];
            }
            
            if (DurationOptions.Count > 0)
            {
                SelectedDuration = DurationOptions[0];
            }
            
            if (DurationMinuteOptions.Count > 0)
            {
                SelectedMinuteDuration = DurationMinuteOptions[0];
            }
        }
    }
}
