/*
 * Builds the option lists and current selections for the request filter and sort screen, and
 * restores each selection from SharedContext.RequestFilter when a saved filter exists. The
 * constructor fills the five fixed option lists through InitLists, and each Init method replaces
 * its list and then picks either the saved option or a default entry. RequestListViewModel later
 * reads the saved filter. The building, tenant, area, status and timeframe choices shape the
 * server search in its ConstructRequest, while owner, recurrence and sort are applied to the
 * fetched list on the client. The Id values in these lists are what that class checks, so changing
 * an Id here means changing the matching check there.
 */
using System.Collections.Generic;

using Xamarin.Forms;

using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Models.Enums;
using Talmetra.Mobile.OTHVAC.Services;
using Talmetra.Mobile.OTHVAC.Requests;

namespace Talmetra.Mobile.OTHVAC.ViewModels {
    public class RequestFilterViewModel : BaseViewModel {
        private CommonModel _selectedStatusOption;
        private List<CommonModel> _statusOptions = new List<CommonModel>();

        public CommonModel SelectedStatusOption {
            get { return _selectedStatusOption; }
            set { SetProperty(ref _selectedStatusOption, value); }
        }

        public List<CommonModel> StatusOptions {
            get { return _statusOptions; }
            private set { SetProperty(ref _statusOptions, value); }
        }

        private CommonModel _selectedRecurrenceOption;
        private List<CommonModel> _recurrenceOptions = new List<CommonModel>();

        public CommonModel SelectedRecurrenceOption {
            get { return _selectedRecurrenceOption; }
            set { SetProperty(ref _selectedRecurrenceOption, value); }
        }

        public List<CommonModel> RecurrenceOptions {
            get { return _recurrenceOptions; }
            private set { SetProperty(ref _recurrenceOptions, value); }
        }

        /// <summary>
        /// Sort choice. RequestListViewModel orders by StartDateTime descending only for Id 1, and
        /// ascending for every other value, including a null selection.
        /// </summary>
        private CommonModel _selectedSortOption;
        private List<CommonModel> _sortOptions = new List<CommonModel>();

        public CommonModel SelectedSortOption {
            get { return _selectedSortOption; }
            set { SetProperty(ref _selectedSortOption, value); }
        }

        public List<CommonModel> SortOptions {
            get { return _sortOptions; }
            private set { SetProperty(ref _sortOptions, value); }
        }

        /// <summary>
        /// Owner choice. Id 1 keeps only requests whose creator's UserGuid equals
        /// Constants.User.UserGuid, and any other Id keeps all fetched requests.
        /// </summary>
        private CommonModel _selectedOwnerOption;
        private List<CommonModel> _ownerOptions = new List<CommonModel>();

        public CommonModel SelectedOwnerOption {
            get { return _selectedOwnerOption; }
            set { SetProperty(ref _selectedOwnerOption, value); }
        }

        public List<CommonModel> OwnerOptions {
            get { return _ownerOptions; }
            private set { SetProperty(ref _ownerOptions, value); }
        }

        /// <summary>
        /// Timeframe choice. ConstructRequest maps Ids 1 to 4 to an end date 1, 7, 14 or 30 days
        /// after midnight today, and keeps its 7-day default for any other Id.
        /// </summary>
        private CommonModel _selectedTimeframeOption;
        private List<CommonModel> _timeFrameOptions = new List<CommonModel>();

        public CommonModel SelectedTimeFrameOption {
            get { return _selectedTimeframeOption; }
            set { SetProperty(ref _selectedTimeframeOption, value); }
        }

        public List<CommonModel> TimeFrameOptions {
            get { return _timeFrameOptions; }
            private set { SetProperty(ref _timeFrameOptions, value); }
        }

        /// <summary>
        /// Display name for the chosen building, held next to the picker model below; it starts
        /// empty rather than null.
        /// </summary>
        private string _selectedBuildingName = string.Empty;
        public string SelectedBuildingName {
            get { return _selectedBuildingName; }
            set { SetProperty(ref _selectedBuildingName, value); }
        }

        /// <summary>
        /// ConstructRequest sends this building's Id as the search BuildingId only when the model
        /// is set and its Id is above zero, so an Id of 0 acts as no building filter.
        /// </summary>
        private BuildingPickerModel _selectedBuilding;
        public BuildingPickerModel SelectedBuilding {
            get { return _selectedBuilding; }
            set { SetProperty(ref _selectedBuilding, value); }
        }

        private string _selectedTenantName = string.Empty;
        public string SelectedTenantName {
            get { return _selectedTenantName; }
            set { SetProperty(ref _selectedTenantName, value); }
        }

        /// <summary>
        /// As with the building, TenantId is sent only for a set tenant whose Id is above zero.
        /// </summary>
        private TenantPickerModel _selectedTenant;
        public TenantPickerModel SelectedTenant {
            get { return _selectedTenant; }
            set { SetProperty(ref _selectedTenant, value); }
        }

        private string _selectedLeaseAreaName = string.Empty;
        public string SelectedLeaseAreaName {
            get { return _selectedLeaseAreaName; }
            set { SetProperty(ref _selectedLeaseAreaName, value); }
        }

        /// <summary>
        /// Same rule for the lease area: LeaseAreaId is sent only when the model is set and its Id
        /// is above zero.
        /// </summary>
        private LeaseAreaPickerModel _selectedArea;
        public LeaseAreaPickerModel SelectedArea {
            get { return _selectedArea; }
            set { SetProperty(ref _selectedArea, value); }
        }

        /// <summary>
        /// True once some filter has been saved to SharedContext; the Init methods make the same
        /// check to choose between restoring a saved choice and taking a default.
        /// </summary>
        public bool HasFilter { get { return SharedContext.RequestFilter != null; } }

        /// <summary>
        /// Sets the page titles and then fills every option list, so all five selections are set as
        /// soon as the object exists.
        /// </summary>
        public RequestFilterViewModel() : base() {
            Title = "Overtime HVAC";
            SubTitle = "Filter and Sort Requests";

            InitLists();
        }

        /// <summary>
        /// Each Init method stands alone and reads only SharedContext, so the order of these calls
        /// does not change the result.
        /// </summary>
        private void InitLists() {
            InitStatusOptions();
            InitRecurrenceOptions();
            InitSortOptions();
            InitOwnerOptions();
            InitTimeframeOptions();
        }

        private void InitStatusOptions() {
            // These Ids must match the switch in RequestListViewModel.ConstructRequest: 0 keeps
            // its six-status default, 2 narrows to Active, Running, TardyEnd and TardyStart, and 4
            // narrows to Running alone.
            StatusOptions = new List<CommonModel>() {
                new CommonModel() {
                    Id = 0,
                    Name = "All",
                },
                new CommonModel() {
                    Id = 4,
                    Name = "Running",
                },
                new CommonModel() {
                    Id = 2,
                    Name = "Scheduled",
                },
            };

            // A saved selection wins over the default "All" entry; the saved object is assigned as
            // it is rather than matched by Id to an entry of the new list.
            if (SharedContext.RequestFilter?.SelectedStatusOption != null)
                SelectedStatusOption = SharedContext.RequestFilter.SelectedStatusOption;
            else
                SelectedStatusOption = StatusOptions[0];
        }

        private void InitSortOptions() {
            // Only Id 1 reverses the order; Id 0, like any unknown Id, lists the earliest
            // StartDateTime first.
            SortOptions = new List<CommonModel>() {
                new CommonModel() {
                    Id = 0,
                    Name = "Earliest to Latest",
                },
                new CommonModel() {
                    Id = 1,
                    Name = "Latest to earliest",
                },
            };

            if (SharedContext.RequestFilter?.SelectedSortOption != null)
                SelectedSortOption = SharedContext.RequestFilter.SelectedSortOption;
            else
                SelectedSortOption = SortOptions[0];
        }

        private void InitOwnerOptions() {
            OwnerOptions = new List<CommonModel>() {
                new CommonModel() {
                    Id = 0,
                    Name = "All",
                },
                new CommonModel() {
                    Id = 1,
                    Name = "Me",
                },
            };

            // Without a saved filter the selection ends on "Me" (Id 1), which matches what the
            // list shows when no filter exists at all: only the current user's requests.
            if (SharedContext.RequestFilter?.SelectedOwnerOption != null)
                SelectedOwnerOption = SharedContext.RequestFilter.SelectedOwnerOption;
            else {
                SelectedOwnerOption = OwnerOptions[0];
                // Temporarily limit to only ours only.
                SelectedOwnerOption = OwnerOptions[1];
            }
        }

        private void InitTimeframeOptions() {
            // This list has no "All" entry. The default at index 1 is "Next 7 days" (Id 2), the
            // same 7-day window ConstructRequest uses when no filter is saved.
            TimeFrameOptions = new List<CommonModel>() {
                new CommonModel() {
                    Id = 1,
                    Name = "Tomorrow",
                },
                new CommonModel() {
                    Id = 2,
                    Name = "Next 7 days",
                },
                new CommonModel() {
                    Id = 3,
                    Name = "Next 14 days",
                },
                new CommonModel() {
                    Id = 4,
                    Name = "Next 30 days",
                },
            };

            if (SharedContext.RequestFilter?.SelectedTimeFrameOption != null)
                SelectedTimeFrameOption = SharedContext.RequestFilter.SelectedTimeFrameOption;
            else
                SelectedTimeFrameOption = TimeFrameOptions[1];
        }

        private void InitRecurrenceOptions() {
            // The list's flag test skips Everyday, so choosing it returns the same requests as
            // "All".
            RecurrenceOptions = new List<CommonModel>() {
                new CommonModel() {
                    // -1 stands for no recurrence filter and is kept apart from 0, which selects
                    // one-time activations by request type rather than by flags.
                    Id = -1,
                    Name = "All",
                },
                new CommonModel() {
                    Id = 0,
                    Name = "One-time only",
                },
                new CommonModel() {
                    Id = (int)ScheduleRecurrence.Everyday,
                    Name = "Everyday",
                },
                new CommonModel() {
                    Id = (int)ScheduleRecurrence.Sunday,
                    Name = "Sunday",
                },
                new CommonModel() {
                    Id = (int)ScheduleRecurrence.Monday,
                    Name = "Monday",
                },
                new CommonModel() {
                    Id = (int)ScheduleRecurrence.Tuesday,
                    Name = "Tuesday",
                },
                new CommonModel() {
                    Id = (int)ScheduleRecurrence.Wednesday,
                    Name = "Wednesday",
                },
                new CommonModel() {
                    Id = (int)ScheduleRecurrence.Thursday,
                    Name = "Thursday",
                },
                new CommonModel() {
                    Id = (int)ScheduleRecurrence.Friday,
                    Name = "Friday",
                },
                new CommonModel() {
                    Id = (int)ScheduleRecurrence.Saturday,
                    Name = "Saturday",
                },
            };

            // Recurrence filtering happens on the client after the fetch. The ids here are
            // therefore compared directly with ScheduleRecurrence flags in
            // RequestListViewModel.
            if (SharedContext.RequestFilter?.SelectedRecurrenceOption != null)
                SelectedRecurrenceOption = SharedContext.RequestFilter.SelectedRecurrenceOption;
            else
                SelectedRecurrenceOption = RecurrenceOptions[0];
        }
    }
}
