/*
 * Fetches scheduled request instances for the list screen, narrows and orders them by the saved
 * filter, and cancels a request or one of its occurrences. ExecuteLoadRequests builds a search
 * request through ConstructRequest and awaits the instance store on a thread-pool task. It then
 * wraps each result in a ScheduledRequestViewModel and applies the owner, recurrence and sort
 * choices on the client. CancelRequest deletes through the request store and reloads by calling
 * ExecuteLoadRequests, whose finally block clears the IsBusy and IsCancelling flags that both
 * methods set. Errors are not thrown to callers; they end up as ErrorMessage text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Forms;

using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Models.Enums;
using Talmetra.Mobile.OTHVAC.Services;
using Talmetra.Mobile.OTHVAC.Requests;
using Talmetra.Mobile.OTHVAC.Core;

namespace Talmetra.Mobile.OTHVAC.ViewModels {
    public class RequestListViewModel : BaseViewModel {
        /// <summary>
        /// Set by CancelRequest and cleared when the reload after it finishes or the delete fails,
        /// so a cancellation stays flagged until the refreshed list is in place.
        /// </summary>
        private bool _isCancelling = false;

        /// <summary>
        /// The request store is used only for deletes, and the instance store only for the search.
        /// </summary>
        private ScheduledRequestDataStore _store = new ScheduledRequestDataStore();
        private ScheduledRequestInstanceDataStore _instanceStore = new ScheduledRequestInstanceDataStore();

        public List<ScheduledRequestViewModel> Requests {
            get { return _requests; }
            private set { SetProperty(ref _requests, value); }
        }
        /// <summary>
        /// Replaced on every step of a load rather than changed in place; each filter or sort stage
        /// assigns a new list through the setter.
        /// </summary>
        private List<ScheduledRequestViewModel> _requests = new List<ScheduledRequestViewModel>();

        public bool IsCancelling {
            get { return _isCancelling; }
            set { SetProperty(ref _isCancelling, value); }
        }

        public Command LoadRequestsCommand { get; set; }

        public RequestListViewModel() : base() {
            Title = "Overtime HVAC";
            SubTitle = "Requests";

            ErrorMessage = string.Empty;

            Requests = new List<ScheduledRequestViewModel>();

            LoadRequestsCommand = new Command(() => ExecuteLoadRequests());
        }

        /// <summary>
        /// Returns at once because the work runs on a discarded Task.Run, so callers see completion
        /// only through IsBusy, Requests and ErrorMessage.
        /// </summary>
        public void ExecuteLoadRequests() {
            IsBusy = true;
            var _ = Task.Run(async () => {
                try {
                    var request = ConstructRequest();
                    IEnumerable<ScheduledRequestInstanceModel> result = await _instanceStore.GetItemsAsync(request);
                    Requests = result.Select(p => new ScheduledRequestViewModel(p)).ToList();

                    // With a saved filter, owner and then recurrence narrow the list, and sorting
                    // comes last.
                    if (SharedContext.RequestFilter != null) {
                        var filter = SharedContext.RequestFilter;

                        if (filter.SelectedOwnerOption != null && filter.SelectedOwnerOption.Id == 1)
                            Requests = Requests.Where(p => p.Model.CreatedByUser.UserGuid == Constants.User.UserGuid).ToList();

                        // Example: with Monday chosen, a request whose Occurrences hold Monday and
                        // Wednesday passes the mask test and one holding only Friday is dropped.
                        // Id 0 instead keeps one-time activations by type, and Everyday leaves the
                        // list as it is.
                        if (filter.SelectedRecurrenceOption != null && filter.SelectedRecurrenceOption.Id != -1) {
                            if (filter.SelectedRecurrenceOption.Id == 0)
                                Requests = Requests.Where(p => p.Model.ScheduledRequestType == ScheduledRequestType.OneTimeActivation).ToList();
                            else if (filter.SelectedRecurrenceOption.Id != (int)ScheduleRecurrence.Everyday)
                                Requests = Requests.Where(p => (p.Model.Occurrences & (ScheduleRecurrence)filter.SelectedRecurrenceOption.Id) == (ScheduleRecurrence)filter.SelectedRecurrenceOption.Id).ToList();
                        }

                        if (filter.SelectedSortOption != null && filter.SelectedSortOption.Id == 1)
                            Requests = Requests.OrderByDescending(p => p.StartDateTime).ToList();
                        else
                            Requests = Requests.OrderBy(p => p.StartDateTime).ToList();

                        // Returning inside the try still runs the finally block, so the busy flags
                        // are cleared on this path too.
                        return;
                    }

                    // With no saved filter, only the current user's requests are shown, earliest
                    // first.
                    Requests = Requests.Where(p => p.Model.CreatedByUser.UserGuid == Constants.User.UserGuid).ToList();
                    Requests = Requests.OrderBy(p => p.StartDateTime).ToList();
                }
                catch (Exception) {
                    ErrorMessage = "An error occurred processing your request.  Please try again later.";
                }
                finally {
                    // Runs after success, error and the early return alike.
                    IsInitializing = false;
                    IsBusy = false;
                    IsCancelling = false;
                }
            });
        }

        /// <summary>
        /// An operation of "Single Occurrence" removes only the occurrence on the model's
        /// StartDate, sent as yyyy-MM-dd; any other text removes the whole scheduled request by
        /// passing a null date.
        /// </summary>
        public void CancelRequest(ScheduledRequestInstanceModel model, string operation) {
            IsBusy = true;
            IsCancelling = true;

            var _ = Task.Run(async () => {
                try {
                    if (operation.Equals("Single Occurrence")) {
                        await _store.DeleteItemAsync(model.ScheduledRequestId, model.StartDate.ToString("yyyy-MM-dd"));
                    }
                    else {
                        await _store.DeleteItemAsync(model.ScheduledRequestId, null);
                    }

                    // The reload resets IsBusy and IsCancelling in its own finally block; the
                    // catch below resets them itself because a failed delete never reaches the
                    // reload.
                    ExecuteLoadRequests();
                }
                catch (Exception) {
                    ErrorMessage = "An error occurred processing your request.  Please try again later.";
                    IsBusy = false;
                    IsCancelling = false;
                }
            });
        }

        /// <summary>
        /// Starts from six statuses and a window from midnight today to midnight seven days later,
        /// then narrows both by the saved filter if one exists.
        /// </summary>
        private ScheduledRequestSearchRequest ConstructRequest() {
            // Date drops the time of day, so both bounds carry a time part of 12:00:00 AM under
            // the hh:mm:ss tt pattern.
            var result = new ScheduledRequestSearchRequest() {
                ScheduledRequestStatuses = new List<ScheduledRequestStatusComputed>() { ScheduledRequestStatusComputed.Active, ScheduledRequestStatusComputed.AwaitingApproval, ScheduledRequestStatusComputed.Pending, ScheduledRequestStatusComputed.Running, ScheduledRequestStatusComputed.TardyEnd, ScheduledRequestStatusComputed.TardyStart },
                StartDate = DateTime.Now.Date.ToString("MM/d/yyyy hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture),
                EndDate = DateTime.Now.AddDays(7).Date.ToString("MM/d/yyyy hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture),
            };

            // Update the filters.
            if (SharedContext.RequestFilter != null) {
                var filter = SharedContext.RequestFilter;

                // An Id of 0 or less, like a missing model, leaves the search unfiltered by
                // building; the tenant and area checks follow the same rule.
                if (filter.SelectedBuilding != null && filter.SelectedBuilding.Id > 0)
                    result.BuildingId = filter.SelectedBuilding.Id;

                if (filter.SelectedTenant != null && filter.SelectedTenant.Id > 0)
                    result.TenantId = filter.SelectedTenant.Id;

                if (filter.SelectedArea != null && filter.SelectedArea.Id > 0)
                    result.LeaseAreaId = filter.SelectedArea.Id;

                // Id 0 keeps the default six statuses, and so does an Id that no case matches.
                if (filter.SelectedStatusOption != null && filter.SelectedStatusOption.Id != 0) {
                    switch (SharedContext.RequestFilter.SelectedStatusOption.Id) {
                        // Scheduled
                        case 2:
                            result.ScheduledRequestStatuses = new List<ScheduledRequestStatusComputed>() { ScheduledRequestStatusComputed.Active, ScheduledRequestStatusComputed.Running, ScheduledRequestStatusComputed.TardyEnd, ScheduledRequestStatusComputed.TardyStart };
                            break;
                        // Running
                        case 4:
                            result.ScheduledRequestStatuses = new List<ScheduledRequestStatusComputed>() { ScheduledRequestStatusComputed.Running };
                            break;
                        // Pending
                        case 1:
                            result.ScheduledRequestStatuses = new List<ScheduledRequestStatusComputed>() { ScheduledRequestStatusComputed.Pending };
                            break;
                        // Cancelled
                        case 6:
                            result.ScheduledRequestStatuses = new List<ScheduledRequestStatusComputed>() { ScheduledRequestStatusComputed.Cancelled, ScheduledRequestStatusComputed.Cancelling };
                            break;
                    }
                }

                // Example: with Id 3, the start parsed back is midnight today, so EndDate becomes
                // midnight 14 days later; an Id outside 1 to 4 keeps the 7-day end set above.
                if (filter.SelectedTimeFrameOption != null) {
                    // The dates are parsed back and written with en-US, which matches the MM/d/yyyy
                    // format written above in the invariant culture, whatever the device culture is.
                    var culture = new System.Globalization.CultureInfo("en-US");
                    var start = Convert.ToDateTime(result.StartDate, culture);

                    switch (filter.SelectedTimeFrameOption.Id) {
                        case 1:
                            result.EndDate = start.AddDays(1).ToString("MM/d/yyyy hh:mm:ss tt", culture);
                            break;
                        case 2:
                            result.EndDate = start.AddDays(7).ToString("MM/d/yyyy hh:mm:ss tt", culture);
                            break;
                        case 3:
                            result.EndDate = start.AddDays(14).ToString("MM/d/yyyy hh:mm:ss tt", culture);
                            break;
                        case 4:
                            result.EndDate = start.AddDays(30).ToString("MM/d/yyyy hh:mm:ss tt", culture);
                            break;
                    }
                }
            }

            return result;
        }
    }
}
