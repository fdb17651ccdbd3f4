/*
 * Picker view models for lease areas, buildings and tenants, plus the tenant row wrapper. Each
 * picker loads items from its data store and wraps them in row view models. It keeps a full list,
 * a name-filtered list and one selected row, and choosing a row flips the rows' IsSelected flags
 * and sets IsValid. Mode chooses between CreateRequest, scoped by SharedContext's Selected
 * entries, and Filter, scoped by its Filtered entries and headed by an "All" row with Id 0. After
 * each load, the earlier choice is matched by Id against the fresh rows.
 */
using Talmetra.Mobile.OTHVAC.Core;
using Talmetra.Mobile.OTHVAC.Models;
using Talmetra.Mobile.OTHVAC.Requests;
using Talmetra.Mobile.OTHVAC.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Talmetra.Mobile.OTHVAC.ViewModels
{
    /// <summary>
    /// Lease-area picker backing both choosing an area (CreateRequest mode) and narrowing a list
    /// (Filter mode); Mode must be set before loading, since the load reads _mode to decide the
    /// query and whether to add "All".
    /// </summary>
    public class SelectAreaViewModel : BaseViewModel
    {
        private LeaseAreaPickerDataStore _store = new LeaseAreaPickerDataStore();
        private bool _isValid;
        private PickerModeType _mode;
        private string _filter = string.Empty;
        private AreaViewModel _selectedArea;
        private List<AreaViewModel> _areas = new List<AreaViewModel>();
        /// <summary>
        /// This is the bound list after the text filter; it is the same list instance as _areas
        /// whenever the filter text is empty.
        /// </summary>
        private List<AreaViewModel> _filteredAreas = new List<AreaViewModel>();

        public bool IsValid
        {
            get => _isValid;
            set => SetProperty(ref _isValid,value);
        }

        /// <summary>
        /// The filter runs on every assignment, against whatever Areas holds at that moment.
        /// </summary>
        public string Filter
        {
            get => _filter;
            set
            {
                _filter = value;
                ApplyFilter();
            }
        }
        public PickerModeType Mode
        {
            get => _mode;
            set
            {
                // Title depends on mode: in CreateRequest mode it shows the chosen tenant's name so
                // the user sees whose areas are listed.
                SetProperty(ref _mode, value);
                if (_mode == PickerModeType.CreateRequest)
                {
                    if (SharedContext.SelectedTenant != null)
                    {
                        Title = SharedContext.SelectedTenant.Name;
                    }
                    else
                    {
                        Title = "Select your area";                        
                    }
                }
                else
                {
                    Title = "Filter by area";
                }
            }
        }

        /// <summary>
        /// Replacing the list also resets FilteredAreas to the full list, so any earlier filter
        /// result is dropped until ApplyFilter runs again.
        /// </summary>
        public List<AreaViewModel> Areas
        {
            get => _areas;
            private set
            {
                SetProperty(ref _areas, value);
                FilteredAreas = _areas;
            }
        }
        public List<AreaViewModel> FilteredAreas
        {
            get => _filteredAreas;
            private set => SetProperty(ref _filteredAreas, value);
        }
        /// <summary>
        /// The old row's IsSelected is cleared before the swap and the new row's is set after it.
        /// IsValid is true only while a row is selected, so assigning null empties the selection
        /// and invalidates the picker.
        /// </summary>
        public AreaViewModel SelectedArea
        {
            get => _selectedArea;
            set
            {
                if (SelectedArea != null)
                {
                    SelectedArea.IsSelected = false;
                }
                SetProperty(ref _selectedArea, value);
                if (SelectedArea != null)
                {
                    SelectedArea.IsSelected = true;
                    IsValid = true;
                }
                else
                {
                    IsValid = false;
                }
            }
        }

        public Command LoadAreasCommand { get; set; }

        public SelectAreaViewModel()
        {
            LoadAreasCommand = new Command(() => ExecuteLoadLeaseAreas());
            // Same title rule as Mode's CreateRequest branch, applied here so the page has a title
            // before Mode is assigned.
            if (SharedContext.SelectedTenant != null)
            {
                Title = SharedContext.SelectedTenant.Name;
            }
            else
            {
                Title = "Select your area";
            }

            // The stored area is wrapped in a new row that is not part of any loaded list; the
            // CreateRequest load swaps it for the listed row with the same Id.
            if (SharedContext.SelectedArea != null)
            {
                SelectedArea = new AreaViewModel(SharedContext.SelectedArea);
            }
        }

        /// <summary>
        /// Returns as soon as the work is queued on Task.Run, and results arrive later through the
        /// Areas and SelectedArea setters. Any failure sets ErrorMessage instead of reaching the
        /// caller, and IsBusy and IsInitializing are cleared in every outcome.
        /// </summary>
        public void ExecuteLoadLeaseAreas()
        {
            Task.Run(async () =>
            {
                IsBusy = true;
                try
                {
                    List<AreaViewModel> areas = new List<AreaViewModel>();
                    if (_mode == PickerModeType.CreateRequest)
                    {
                        // CreateRequest mode scopes areas to the building and tenant already chosen
                        // in the shared context; a missing one is sent as null.
                        var results = await _store.GetItemsAsync(new LeaseAreaSearchRequest { BuildingId = SharedContext.SelectedBuilding?.Id, TenantId = SharedContext.SelectedTenant?.Id }, true);
                        areas = results.Select(p => new AreaViewModel(p)).ToList();
                    }
                    else
                    {
                        // In Filter mode a stored filter with Id 0 is the "All" row and is sent as
                        // null, so it does not narrow the query. A FilteredBuilding with Id 0
                        // gives BuildingId null, Id 12 gives 12, and no FilteredBuilding also
                        // gives null.
                        areas = (await _store.GetItemsAsync(new LeaseAreaSearchRequest
                        {
                            BuildingId = SharedContext.FilteredBuilding?.Id == 0 ? null : SharedContext.FilteredBuilding?.Id,
                            TenantId = SharedContext.FilteredTenant?.Id == 0 ? null : SharedContext.FilteredTenant?.Id

                        }, true)).Select(p => new AreaViewModel(p)).ToList();
                        // The "All" row is inserted at index 0 after the query, so in Filter mode
                        // Areas[0] is always that row, which the selection step below falls back
                        // to.
                        areas.Insert(0, new AreaViewModel(new LeaseAreaPickerModel { Id = 0, Name = "All", LeaseName = "All" }));
                    }
                    Areas = areas;
                    if (_mode == PickerModeType.Filter)
                    {
                        if (SharedContext.FilteredArea != null)
                        {
                            // SingleOrDefault gives null when the stored Id is no longer in the
                            // list, which leaves the picker invalid. It throws when two rows share
                            // the Id, and the catch turns that into ErrorMessage.
                            SelectedArea = Areas.Where(p => p.Model.Id == SharedContext.FilteredArea.Id).SingleOrDefault();
                        }
                        else
                        {
                            SelectedArea = Areas[0];
                        }
                    }
                    else
                    {
                        if (SelectedArea != null)
                        {
                            // Re-selecting by Id points the selection at the row object actually
                            // shown in the list; without it the constructor's detached row would
                            // stay selected and no listed row would have IsSelected set.
                            SelectedArea = Areas.Where(p => p.Model.Id == SelectedArea.Model.Id).SingleOrDefault();
                        }
                    }
                }
                catch (Exception)
                {
                    ErrorMessage = "An error occurred processing your request.  Please try again later.";
                }
                finally
                {
                    IsBusy = false;
                    IsInitializing = false;
                }
            });
        }

        /// <summary>
        /// Case-insensitive substring match on Model.Name, using ToLower on both sides; an empty or
        /// null filter restores the full list. Typing "north" keeps "North Tower" and "Northgate",
        /// and the "All" row stays for any filter it contains, such as "al".
        /// </summary>
        private void ApplyFilter()
        {
            if (string.IsNullOrEmpty(Filter))
            {
                FilteredAreas = Areas;
            }
            else
            {
                FilteredAreas = Areas.Where(p => p.Model.Name.ToLower().Contains(Filter.ToLower())).ToList();
            }
        }
    }

    /// <summary>
    /// Building picker. Unlike the area and tenant pickers, it starts loading from its own
    /// constructor, and in both modes the query has no filters, so every building the store returns
    /// is listed.
    /// </summary>
    public class SelectBuildingViewModel : BaseViewModel
    {
        private BuildingPickerDataStore _buildingStore = new BuildingPickerDataStore();
        private bool _isValid;
        private PickerModeType _mode;
        private string _filter = string.Empty;
        private BuildingViewModel _selectedBuilding;
        private List<BuildingViewModel> _buildings = new List<BuildingViewModel>();
        private List<BuildingViewModel> _filteredBuildings = new List<BuildingViewModel>();

        public Command LoadBuildingsCommand { get; set; }

        public bool IsValid
        {
            get => _isValid;
            set => SetProperty(ref _isValid,value);
        }

        public string Filter
        {
            get => _filter;
            set
            {
                _filter = value;
                ApplyFilter();
            }
        }

        public PickerModeType Mode
        {
            get => _mode;
            set
            {
                SetProperty(ref _mode, value);
                if (_mode == PickerModeType.CreateRequest)
                {
                    Title = "Select your building";
                }
                else
                {
                    Title = "Filter by building";
                }
            }
        }

        public List<BuildingViewModel> Buildings
        {
            get => _buildings;
            private set
            {
                SetProperty(ref _buildings, value);
                FilteredBuildings = _buildings;
            }
        }

        public List<BuildingViewModel> FilteredBuildings
        {
            get => _filteredBuildings;
            private set => SetProperty(ref _filteredBuildings, value);
        }

        /// <summary>
        /// Same selection rule as the area picker: the old row is unflagged, the new row is
        /// flagged, and IsValid tracks whether a row is selected.
        /// </summary>
        public BuildingViewModel SelectedBuilding
        {
            get => _selectedBuilding;
            set
            {
                if (SelectedBuilding != null)
                {
                    SelectedBuilding.IsSelected = false;
                }
                SetProperty(ref _selectedBuilding, value);
                if (SelectedBuilding != null)
                {
                    SelectedBuilding.IsSelected = true;
                    IsValid = true;
                }
                else
                {
                    IsValid = false;
                }
            }
        }

        public SelectBuildingViewModel()
        {
            Title = "Select your building";
            LoadBuildingsCommand = new Command(() => ExecuteLoadBuildings());
            // The load is started before the shared selection is copied below. The background task
            // reads _mode and SelectedBuilding whenever it reaches them, so the match by Id only
            // happens if SelectedBuilding is set by then.
            ExecuteLoadBuildings();
            if (SharedContext.SelectedBuilding != null)
            {
                SelectedBuilding = new BuildingViewModel(SharedContext.SelectedBuilding);
            }
        }

        public void ExecuteLoadBuildings()
        {
            Task.Run(async () =>
            {
                IsBusy = true;
                try
                {
                    // A bare request with no filters, PageIndex 0 and PageSize int.MaxValue.
                    var request = new BuildingSearchRequest();
                    var buildings = (await _buildingStore.GetItemsAsync(request, true)).Select(p => new BuildingViewModel(p)).ToList();
                    if (_mode == PickerModeType.Filter)
                    {
                        // Only Filter mode gets the leading "All" row with Id 0, so in
                        // CreateRequest mode Buildings[0] is a real building.
                        buildings.Insert(0,new BuildingViewModel(new BuildingPickerModel { Id=0, Name = "All"}));
                    }
                    Buildings = buildings;

                    if (_mode == PickerModeType.Filter)
                    {
                        if (SharedContext.FilteredBuilding !=null)
                        {
                            SelectedBuilding = Buildings.Where(p => p.Model.Id == SharedContext.FilteredBuilding.Id).SingleOrDefault();
                        }
                        else
                        {
                            // Falls back to the "All" row when no building filter has been stored.
                            SelectedBuilding = Buildings[0];
                        }
                    }
                    else
                    {
                        if (SelectedBuilding != null)
                        {
                            SelectedBuilding = Buildings.Where(p => p.Model.Id == SelectedBuilding.Model.Id).SingleOrDefault();
                        }
                    }
                    // Re-applies any filter text typed while the load ran, since the Buildings
                    // setter had reset FilteredBuildings to the full list.
                    ApplyFilter();
                }
                catch (Exception)
                {
                    ErrorMessage = "An error occurred processing your request.  Please try again later.";
                }
                finally
                {
                    IsInitializing = false;
                    IsBusy = false;
                }
            });
        }

        private void ApplyFilter()
        {
            if (string.IsNullOrEmpty(Filter))
            {
                FilteredBuildings = Buildings;
            }
            else
            {
                FilteredBuildings = Buildings.Where(p => p.Model.Name.ToLower().Contains(Filter.ToLower())).ToList();
            }
        }
    }

    /// <summary>
    /// Tenant picker; in CreateRequest mode it lists tenants of the building already chosen.
    /// </summary>
    public class SelectTenantViewModel : BaseViewModel
    {
        private TenantPickerDataStore _store = new TenantPickerDataStore();
        private bool _isValid;
        private PickerModeType _mode;
        private string _filter = string.Empty;
        private TenantViewModel _selectedTenant;
        private List<TenantViewModel> _tenants = new List<TenantViewModel>();
        private List<TenantViewModel> _filteredTenants = new List<TenantViewModel>();

        public bool IsValid
        {
            get => _isValid;
            set => SetProperty(ref _isValid,value);
        }

        public string Filter
        {
            get => _filter;
            set
            {
                _filter = value;
                ApplyFilter();
            }
        }
        /// <summary>
        /// In CreateRequest mode the title shows the chosen building's name, matching the tenants
        /// listed for that building.
        /// </summary>
        public PickerModeType Mode
        {
            get => _mode;
            set
            {
                SetProperty(ref _mode, value);
                if (_mode == PickerModeType.CreateRequest)
                {
                    if (SharedContext.SelectedBuilding != null)
                    {
                        Title = SharedContext.SelectedBuilding.Name;
                    }
                    else
                    {
                        Title = "Select your business";
                    }
                }
                else
                {
                    Title = "Filter by tenant";
                }
            }
        }
        public List<TenantViewModel> Tenants
        {
            get => _tenants;
            private set
            {
                SetProperty(ref _tenants, value);
                FilteredTenants = _tenants;
            }
        }
        public List<TenantViewModel> FilteredTenants
        {
            get => _filteredTenants;
            private set => SetProperty(ref _filteredTenants, value);
        }
        public TenantViewModel SelectedTenant
        {
            get => _selectedTenant;
            set
            {
                if (SelectedTenant != null)
                {
                    SelectedTenant.IsSelected = false;
                }
                SetProperty(ref _selectedTenant, value);
                if (SelectedTenant != null)
                {
                    SelectedTenant.IsSelected = true;
                    IsValid = true;
                }
                else
                {
                    IsValid = false;
                }
            }
        }

        public Command LoadTenantsCommand { get; set; }

        /// <summary>
        /// Same title rule as Mode's CreateRequest branch, set up front so it shows before Mode is
        /// assigned. A stored tenant is wrapped in a detached row that the load replaces with the
        /// matching listed row.
        /// </summary>
        public SelectTenantViewModel()
        {
            LoadTenantsCommand = new Command(() => ExecuteLoadTenants());
            if (SharedContext.SelectedBuilding != null)
            {
                Title = SharedContext.SelectedBuilding.Name;
            }
            else
            {
                Title = "Select your business";
            }

            if (SharedContext.SelectedTenant != null)
            {
                SelectedTenant = new TenantViewModel(SharedContext.SelectedTenant);
            }
        }

        /// <summary>
        /// Although declared async, every store call here is read through .Result, so the calling
        /// thread waits for each query inside this method. LoadTenantsCommand discards the returned
        /// Task; failures are caught here and reported through ErrorMessage.
        /// </summary>
        public async Task ExecuteLoadTenants()
        {
            IsBusy = true;
            try
            {
                List<TenantViewModel> tenants = new List<TenantViewModel>();
                if (_mode == PickerModeType.CreateRequest)
                {
                    // CreateRequest mode lists only tenants of the building chosen in the shared
                    // context; with no building chosen, BuildingId is sent as null.
                    var results = _store.GetItemsAsync(new TenantSearchRequest { BuildingId = SharedContext.SelectedBuilding?.Id }, true).Result;
                    tenants = results.Select(p => new TenantViewModel(p)).ToList();
                }
                else
                {

                    // Filter mode narrows by the filtered building and treats the "All" building
                    // (Id 0) and no building alike as no constraint. It then puts the tenant "All"
                    // row first.
                    tenants = _store.GetItemsAsync(new TenantSearchRequest
                    {
                        BuildingId = SharedContext.FilteredBuilding?.Id == 0 ? null : SharedContext.FilteredBuilding?.Id
                    }, true).Result.Select(p => new TenantViewModel(p)).ToList();
                    tenants.Insert(0, new TenantViewModel(new TenantPickerModel { Id = 0, Name = "All" }));
                }
                Tenants = tenants;
                if (_mode == PickerModeType.Filter)
                {
                    if (SharedContext.FilteredTenant != null)
                    {
                        SelectedTenant = Tenants.Where(p => p.Model.Id == SharedContext.FilteredTenant.Id).SingleOrDefault();
                    }
                    else
                    {
                        // When no tenant filter has been stored, the "All" row at index 0 is
                        // selected.
                        SelectedTenant = Tenants[0];
                    }
                }
                else
                {
                    if (SelectedTenant != null)
                    {
                        // Swaps the constructor's detached row for the listed row with the same
                        // Id. If that tenant is not among this building's tenants, the result is
                        // null and IsValid turns false.
                        SelectedTenant = Tenants.Where(p => p.Model.Id == SelectedTenant.Model.Id).SingleOrDefault();
                    }
                }
            }
            catch (Exception)
            {
                ErrorMessage = "An error occurred processing your request.  Please try again later.";
            }
            finally
            {
                IsBusy = false;
                IsInitializing = false;
            }
        }

        /// <summary>
        /// Same rule as the other pickers: a lowercase substring match on Model.Name, and the full
        /// list when the filter is empty.
        /// </summary>
        private void ApplyFilter()
        {
            if (string.IsNullOrEmpty(Filter))
            {
                FilteredTenants = Tenants;
            }
            else
            {
                FilteredTenants = Tenants.Where(p => p.Model.Name.ToLower().Contains(Filter.ToLower())).ToList();
            }
        }
    }

    /// <summary>
    /// One row in the tenant list; IsSelected goes through SetProperty so a bound row can show its
    /// selection when the picker flips it.
    /// </summary>
    public class TenantViewModel : BaseViewModel
    {
        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected,value);
        }

        public TenantPickerModel Model { get; set; }

        public TenantViewModel(TenantPickerModel model)
        {
            Model = model;
        }
    }
}
