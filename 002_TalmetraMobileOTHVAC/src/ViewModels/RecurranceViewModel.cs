/*
 * Backs the recurrence editor for a scheduled request: a recurring flag, one flag per weekday, a
 * start, a duration and an end date. Every flag and the end date re-run Validate when they change,
 * which sets IsValid and ErrorMessage. Setting StartDateTime, or Duration once a start exists,
 * runs Initialize. Initialize rewrites the title and time range and resets the end date to one
 * year after the start, so Duration and StartDateTime need to be set before any user-chosen end
 * date.
 */
using Talmetra.Mobile.OTHVAC.Models;
using System;

namespace Talmetra.Mobile.OTHVAC.ViewModels
{
    public class RecurranceViewModel : BaseViewModel
    {
        /// <summary>
        /// Starts true, matching the non-recurring default that Validate treats as valid.
        /// </summary>
        bool _isValid = true;
        public bool IsValid
        {
            get { return _isValid; }
            private set { SetProperty(ref _isValid, value); }
        }
        bool _isRecurring;
        public bool IsRecurring
        {
            get { return _isRecurring; }
            set
            {
                SetProperty(ref _isRecurring, value);
                Validate();
            }
        }
        bool _onSunday;
        public bool OnSunday
        {
            get { return _onSunday; }
            set
            {
                SetProperty(ref _onSunday, value);
                Validate();
            }
        }
        bool _onMonday;
        public bool OnMonday
        {
            get { return _onMonday; }
            set
            {
                SetProperty(ref _onMonday, value);
                Validate();
            }
        }
        bool _onTuesday;
        public bool OnTuesday
        {
            get { return _onTuesday; }
            set
            {
                SetProperty(ref _onTuesday, value);
                Validate();
            }
        }
        bool _onWednesday;
        public bool OnWednesday
        {
            get { return _onWednesday; }
            set
            {
                SetProperty(ref _onWednesday, value);
                Validate();
            }
        }
        bool _onThursday;
        public bool OnThursday
        {
            get { return _onThursday; }
            set
            {
                SetProperty(ref _onThursday, value);
                Validate();
            }
        }
        bool _onFriday;
        public bool OnFriday
        {
            get { return _onFriday; }
            set
            {
                SetProperty(ref _onFriday, value);
                Validate();
            }
        }
        bool _onSaturday;
        public bool OnSaturday
        {
            get { return _onSaturday; }
            set
            {
                SetProperty(ref _onSaturday, value);
                Validate();
            }
        }
        /// <summary>
        /// Initialize sets this to a week after the start. The class only exposes it and never
        /// checks EndDate against it.
        /// </summary>
        DateTime _minimumEndDate;
        public DateTime MinimumEndDate
        {
            get { return _minimumEndDate; }
            private set { SetProperty(ref _minimumEndDate, value); }
        }
        DateTime _startDateTime;
        public DateTime StartDateTime
        {
            get { return _startDateTime; }
            set
            {
                SetProperty(ref _startDateTime, value);
                // Each new start resets EndDate, discarding any end date set earlier.
                Initialize();
            }
        }
        DateTime _endDateTime;
        public DateTime EndDate
        {
            get { return _endDateTime; }
            set
            {
                SetProperty(ref _endDateTime, value);
                Validate();
            }
        }
        TimeSpan _duration;
        public TimeSpan Duration
        {
            get { return _duration; }
            set
            {
                SetProperty(ref _duration, value);
                // Before a start is set, the duration is only stored; the later StartDateTime
                // assignment uses it in Initialize.
                if (StartDateTime != DateTime.MinValue)
                {
                    Initialize();
                }
            }
        }
        BuildingPickerModel _building;
        public BuildingPickerModel Building
        {
            get { return _building; }
            set
            {
                SetProperty(ref _building, value);
            }
        }

        public RecurranceViewModel()
        {
        }

        void Initialize()
        {
            Title = $"Manage recurrence starting {StartDateTime.ToLongDateString()}";
            // The end time is the start plus the duration. For example, a 9:00 AM start with 2
            // hours 30 minutes shows "9:00 AM - 11:30 AM" in a culture using 12-hour time.
            SubTitle = $"{StartDateTime.ToShortTimeString()} - {StartDateTime.AddMilliseconds(Duration.TotalMilliseconds).ToShortTimeString()}";
            // Assigning through the EndDate property runs Validate against the new end date.
            EndDate = StartDateTime.AddYears(1);
            MinimumEndDate = StartDateTime.AddDays(7);
        }
        /// <summary>
        /// Returns IsValid so callers can check the result before saving.
        /// </summary>
        public bool Validate()
        {
            if (_isRecurring)
            {
                // An end date left at DateTime.MinValue skips this check. An end equal to the
                // start fails because the comparison includes equality.
                if (_endDateTime != null && _endDateTime != DateTime.MinValue && _startDateTime >= _endDateTime)
                {
                    ErrorMessage = "Invalid End Date";
                    IsValid = false;
                }
                else
                {
                    // Only whether the count is zero matters; for example, Monday and Friday give
                    // 2 and pass.
                    var daysOfWeek = 0;
                    if (_onSunday)
                    {
                        daysOfWeek += 1;
                    }
                    if (_onMonday)
                    {
                        daysOfWeek += 1;
                    }
                    if (_onTuesday)
                    {
                        daysOfWeek += 1;
                    }
                    if (_onWednesday)
                    {
                        daysOfWeek += 1;
                    }
                    if (_onThursday)
                    {
                        daysOfWeek += 1;
                    }
                    if (_onFriday)
                    {
                        daysOfWeek +=1;
                    }
                    if (_onSaturday)
                    {
                        daysOfWeek += 1;
                    }

                    if (daysOfWeek != 0)
                    {
                        IsValid = true;
                        ErrorMessage = "";
                    }
                    else
                    {
                        // No weekday chosen makes it invalid, with a message naming what is missing.
                        ErrorMessage = "Select at least one day";
                        IsValid = false;
                    }
                }
            }
            else
            {
                // Non-recurring settings are valid whatever the dates and days, and ErrorMessage
                // is left as it was.
                IsValid = true;
            }
            return IsValid;
        }

    }
}
