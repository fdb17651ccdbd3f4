/*
 * Wraps one scheduled request instance for display in the list. It computes the start and end
 * moments and their text, and the constructor sets the status button's text, color and cancel flag
 * once.
 */
using System;

using Xamarin.Forms;

using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Models.Enums;
using Talmetra.Mobile.OTHVAC.Services;

namespace Talmetra.Mobile.OTHVAC.ViewModels {
    public class ScheduledRequestViewModel {
        public ScheduledRequestInstanceModel Model { get; set; }

        public bool CanCancel { get; private set; } = true;

        public string ButtonText { get; private set; } = string.Empty;
        public string EstimatedCostString { get; private set; } = string.Empty;

        /// <summary>
        /// Adds the StartTime TimeSpan to StartDate. For a 13:30 start time that is 48,600,000 ms,
        /// giving 1:30 PM on that date.
        /// </summary>
        public DateTime StartDateTime {
            get { return Model.StartDate.AddMilliseconds(Model.StartTime.TotalMilliseconds); }
        }
        public string StartDateTimeString {
            get { return $"{StartDateTime.ToString("dddd - MMMM d, yyyy h:mm tt")}"; }
        }

        public DateTime EndDateTime {
            // The explicit end is used only when both EndDate and EndTime are set; otherwise
            // Duration is added to the start, so 9:00 AM plus 2h30m gives 11:30 AM.
            get {
                if (Model.EndDate != null && Model.EndTime != null)
                    return Model.EndDate.Value.AddMilliseconds(Model.EndTime.Value.TotalMilliseconds);
                else
                    return StartDateTime.AddMilliseconds(Model.Duration.TotalMilliseconds);
            }
        }
        public string EndDateTimeString {
            get {
                // A same-day end reads like "Until 11:30 AM - 2hrs 30mins". Duration.Hours is only
                // the hours component, so whole days do not appear in this branch.
                if (StartDateTime.Date == EndDateTime.Date)
                    return $"Until {EndDateTime.ToString("h:mm tt")} - {Model.Duration.Hours}hrs {Model.Duration.Minutes}mins";
                else
                    return $"{EndDateTime.ToString("dddd - MMMM d, yyyy h:mm tt")}";
            }
        }

        public bool ShowButton { get; private set; }
        public Color BackgroundColor { get; private set; }

        public bool ShowRecurringIcon { get; private set; }

        /// <summary>
        /// Statuses other than Cancelled, Cancelling, Active and Running leave ShowButton false,
        /// ButtonText empty and CanCancel true.
        /// </summary>
        public ScheduledRequestViewModel(ScheduledRequestInstanceModel model) {
            Model = model;

            if (model.Status == ScheduledRequestStatusComputed.Cancelled || model.Status == ScheduledRequestStatusComputed.Cancelling) {
                ShowButton = true;
                ButtonText = "Cancelled";
                CanCancel = false;
                BackgroundColor = Color.Red;
            }
            else if (model.Status == ScheduledRequestStatusComputed.Active) {
                ShowButton = true;
                ButtonText = "Scheduled";
                // Needs a "Primary" entry in the application resources; the indexer throws when
                // the key is missing.
                BackgroundColor = (Color)Application.Current.Resources["Primary"];
                ShowRecurringIcon = model.ScheduledRequestType == ScheduledRequestType.RecurringActivation;
            }
            else if (model.Status == ScheduledRequestStatusComputed.Running) {
                ShowButton = true;
                ButtonText = "Running";
                BackgroundColor = Color.FromHex("#00965E");
            }

            // The "C" specifier takes the currency symbol and separators from the current culture.
            EstimatedCostString = model.EstimatedInstanceCost.ToString("C");
        }
    }
}
