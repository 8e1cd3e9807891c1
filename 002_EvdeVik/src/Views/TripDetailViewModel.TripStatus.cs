/*
 * Holds the editable state of the trip detail page and keeps it in step with the loaded RideDTO.
 * Each editor-facing property stores its own value, and its On...Changed method writes that value
 * into Trip and re-evaluates SaveCommand. Unsaved edits therefore live in Trip until SaveChanges
 * sends them. The CanEdit flags only gate editors and are filled by LoadRightsAndProperties. Date
 * and time pickers are merged into Trip.From and Trip.To, each piece replacing only its own part
 * of the stored DateTime.
 */
namespace EvdeVik.Views;

using AsyncAwaitBestPractices;
using AsyncAwaitBestPractices.MVVM;
using EvdeVik.ApiService;
using EvdeVik.ApiService.Dto;
using EvdeVik.Helpers.Extensions;
using EvdeVik.Models;
using EvdeVik.Resx;
using EvdeVik.Views.Dialogs;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Graphics;
using System.Windows.Input;

public partial class TripDetailViewModel
{
    private RideDTO _trip;
    /// <summary>
    /// Per-point speeds decoded from Trip.EncodedSpeed by LoadSpeedRoute; this stays null when the
    /// trip has no encoded speed, and LoadedSpeedDefinitions then never fires.
    /// </summary>
    private List<int> _routeSpeeds;
    /// <summary>
    /// Each CanEdit flag below gates one editor; LoadRightsAndProperties sets them together on the
    /// main thread from authorization checks combined with trip data.
    /// </summary>
    private bool _canEditTrip;
    private bool _canEditTripType;
    private bool _canEditTripKind;
    private bool _canEditTripFromTo;
    private bool _canEditDriver;
    private bool _canEditMileage;
    private bool _canEditDateTime;
    private bool _canEditPrivateDetour;
    private bool _hasCertification;
    /// <summary>
    /// Empty until GetEquipmentIcon runs, which only happens when the user has the
    /// administration-view right on the trip's equipment.
    /// </summary>
    private string _vehicleIconGlyph;
    /// <summary>
    /// Starts empty so bindings see a list before LoadSpeedRoute fills it; it becomes null if no
    /// matching speed definition is found.
    /// </summary>
    private List<SignalRangeDTO> _speedColorRanges = new();

    public RideDTO Trip
    {
        get { return _trip; }
        set
        {
            if (Equals(_trip, value))
            {
                return;
            }

            _trip = value;
            
            // Comment and Reason read straight from Trip, and SaveCommand's can-execute depends on
            // it, so all of them are re-announced when a new trip is set.
            RaisePropertyChanged(nameof(Comment));
            RaisePropertyChanged(nameof(Reason));
            RaisePropertyChanged(nameof(SaveCommand));
            RaisePropertyChanged(nameof(Trip));
        }
    }

    public List<int> RouteSpeeds
    {
        get { return _routeSpeeds; }
        private set
        {
            if (Equals(_routeSpeeds, value))
            {
                return;
            }

            _routeSpeeds = value;
            
            RaisePropertyChanged(nameof(RouteSpeeds));
        }
    }

    public bool CanEditTrip
    {
        get { return _canEditTrip; }
        private set
        {
            if (_canEditTrip == value)
            {
                return;
            }

            _canEditTrip = value;

            RaisePropertyChanged(nameof(CanEditTrip));
        }
    }

    public bool CanEditTripType
    {
        get { return _canEditTripType; }
        private set
        {
            if (_canEditTripType == value)
            {
                return;
            }

            _canEditTripType = value;
            
            RaisePropertyChanged(nameof(CanEditTripType));
        }
    }

    public bool CanEditTripKind
    {
        get { return _canEditTripKind; }
        set
        {
            if (_canEditTripKind == value)
            {
                return;
            }

            _canEditTripKind = value;
            
            RaisePropertyChanged(nameof(CanEditTripKind));
        }
    }

    public bool CanEditTripFromTo
    {
        get { return _canEditTripFromTo; }
        set
        {
            if (_canEditTripFromTo == value)
            {
                return;
            }

            _canEditTripFromTo = value;
            
            RaisePropertyChanged(nameof(CanEditTripFromTo));
        }
    }

    public bool CanEditDriver
    {
        get { return _canEditDriver; }
        set
        {
            if (_canEditDriver == value)
            {
                return;
            }

            _canEditDriver = value;
            // DriverEntryFocusedCommand's can-execute reads this flag, so the command is
            // re-announced along with it.
            RaisePropertyChanged(nameof(DriverEntryFocusedCommand));
            RaisePropertyChanged(nameof(CanEditDriver));
        }
    }

    public bool CanEditMileage
    {
        get { return _canEditMileage; }
        set
        {
            if (_canEditMileage == value)
            {
                return;
            }

            _canEditMileage = value;
            
            RaisePropertyChanged(nameof(CanEditMileage));
        }
    }

    public bool CanEditDateTime
    {
        get { return _canEditDateTime; }
        set
        {
            if (_canEditDateTime == value)
            {
                return;
            }

            _canEditDateTime = value;
            
            RaisePropertyChanged(nameof(CanEditDateTime));
        }
    }

    public bool CanEditPrivateDetour
    {
        get { return _canEditPrivateDetour; }
        set
        {
            if (_canEditPrivateDetour == value)
            {
                return;
            }

            _canEditPrivateDetour = value;

            RaisePropertyChanged(nameof(CanEditPrivateDetour));
        }
    }

    public string VehicleIconGlyph
    {
        get
        {
            return _vehicleIconGlyph;
        }
        set
        {
            if(string.Equals(_vehicleIconGlyph, value, StringComparison.Ordinal))
            {
                return;
            }

            _vehicleIconGlyph = value;

            RaisePropertyChanged(nameof(VehicleIconGlyph));
        }
    }

    private async Task GetEquipmentIcon()
    {
        try
        {
            var equipment = await _apiManager.GetEquipment(Trip.EquipmentId);

            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Falls back to the fixed glyph when the equipment or its glyph is missing, and
                // sets the value on the main thread because the method runs off it.
                VehicleIconGlyph = equipment?.Glyph ?? "\uF5E4";
            });
        }
        catch (Exception ex)
        {
            // A failed lookup only logs and leaves the previous glyph.
            _loggingService.LogError(ex, "Request to get equipment failed.");
        }
    }

    public List<SignalRangeDTO> SpeedColorRanges
    {
        get { return _speedColorRanges; }
        private set
        {
            if (Equals(_speedColorRanges, value))
            {
                return;
            }

            _speedColorRanges = value;
            RaisePropertyChanged(nameof(SpeedColorRanges));
        }
    }

    private ICommand _selectTriptypeCommand;
    public ICommand SelectTriptypeCommand => _selectTriptypeCommand ??= new AsyncCommand(ExecuteSelectTriptypeCommand);

    private async Task ExecuteSelectTriptypeCommand()
    {
        // The sheet lists trip types by description; dismissing it returns null and the Cancel
        // button returns its own label, and both leave the selection as it is.
        var result = await Application.Current.MainPage.DisplayActionSheet(
            AppResources.SelectTripType,
            AppResources.Cancel, null,
            TripTypes.Select(x => x.Description).ToArray()
            );

        if (result == null || result == AppResources.Cancel)
        {
            return;
        }

        // Matched back by description, so the first type with that text wins if two share it.
        SelectedTripType = TripTypes.FirstOrDefault((x) => x.Description == result);
    }

    private ObservableRangeCollection<TripTypeDTO> _tripTypes = new();

    public ObservableRangeCollection<TripTypeDTO> TripTypes
    {
        get { return _tripTypes; }
        set
        {
            if (Equals(_tripTypes, value))
            {
                return;
            }

            _tripTypes = value;
            RaisePropertyChanged(nameof(TripTypes));
        }
    }

    private IListItem _selectedTripType;

    public IListItem SelectedTripType
    {
        get { return _selectedTripType; }
        set
        {
            if (Equals(_selectedTripType, value))
            {
                return;
            }

            _selectedTripType = value;
            
            OnSelectedTripTypeChanged();
            
            RaisePropertyChanged(nameof(SelectedTripType));
        }
    }

    public void OnSelectedTripTypeChanged()
    {
        // A null selection stores 0, the Id of the None entry that LoadRightsAndProperties puts
        // first in TripTypes.
        Trip.TripTypeId = SelectedTripType?.Id ?? 0;

        SaveCommand.RaiseCanExecuteChanged();
    }

    private decimal _privateDetourKm;

    public decimal PrivateDetourKm
    {
        get { return _privateDetourKm; }
        set
        {
            if (decimal.Equals(_privateDetourKm, value))
            {
                return;
            }

            _privateDetourKm = value;
            
            OnPrivateDetourKmChanged();
            
            RaisePropertyChanged(nameof(PrivateDetourKm));
        }
    }

    public void OnPrivateDetourKmChanged()
    {
        // Writes the detour into Trip so it counts in the save comparison and in SaveChanges
        // validation.
        Trip.PrivateDetourKm = PrivateDetourKm;

        SaveCommand.RaiseCanExecuteChanged();
    }

    private int _selectedTripKind;

    /// <summary>
    /// Held as an int and cast to RideTypeDTO on use, so a value is the enum's underlying number;
    /// it matches a position in TripKindOptions only if the enum's values run 0, 1, 2 in order.
    /// </summary>
    public int SelectedTripKind
    {
        get { return _selectedTripKind; }
        set
        {
            if (_selectedTripKind == value)
            {
                return;
            }

            _selectedTripKind = value;
            
            OnSelectedTripKindChanged();
            
            RaisePropertyChanged(nameof(SelectedTripKind));
        }
    }

    public void OnSelectedTripKindChanged()
    {
        // Returning on an unchanged kind stops the initial load, which sets SelectedTripKind from
        // Trip.RideType, from calling the API.
        if (Trip.RideType == (RideTypeDTO)SelectedTripKind) return;

        // The kind is sent to the API at once, separately from SaveChanges, and the call is not
        // awaited; Trip is then updated so the save comparison reflects the new kind.
        _apiManager.SetTripType(new SetTripTypeDto(Trip.Id, (RideTypeDTO)SelectedTripKind));

        Trip.RideType = (RideTypeDTO)SelectedTripKind;

        SaveCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Localized names of the RideTypeDTO values, in the order Enum.GetNames returns them, shown as
    /// the choices for SelectedTripKind.
    /// </summary>
    private ObservableRangeCollection<string> _tripKindOptions;

    public ObservableRangeCollection<string> TripKindOptions
    {
        get { return _tripKindOptions; }

        set
        {
            if (Equals(_tripKindOptions, value))
            {
                return;
            }

            _tripKindOptions = value;
            RaisePropertyChanged(nameof(TripKindOptions));
        }
    }

    public bool HasCertification
    {
        get { return _hasCertification; }
        private set
        {
            if (_hasCertification == value)
            {
                return;
            }

            _hasCertification = value;
            RaisePropertyChanged(nameof(HasCertification));
        }
    }

    /// <summary>
    /// Comment and Reason have no backing field: they read and write Trip.Remarks and Trip.Reason,
    /// and show a missing value as an empty string.
    /// </summary>
    public string Comment
    {
        get { return Trip?.Remarks ?? ""; }
        set
        {
            if (string.Equals(Comment, value, StringComparison.Ordinal))
            {
                return;
            }

            Trip.Remarks = value;

            SaveCommand.RaiseCanExecuteChanged();
            
            RaisePropertyChanged(nameof(Comment));
        }
    }

    public string Reason
    {
        get { return Trip?.Reason ?? ""; }
        set
        {
            if (string.Equals(Reason, value, StringComparison.Ordinal))
            {
                return;
            }

            Trip.Reason = value;

            SaveCommand.RaiseCanExecuteChanged();

            RaisePropertyChanged(nameof(Reason));
        }
    }

    private decimal _totalDistance;

    public decimal TotalDistance
    {
        get
        {
            return _totalDistance;
        }
        set
        {
            if (decimal.Equals(_totalDistance, value))
            {
                return;
            }

            _totalDistance = value;

            OnTotalDistanceChanged();

            RaisePropertyChanged(nameof(TotalDistance));
        }
    }

    public void OnTotalDistanceChanged()
    {
        // Same pattern for distance, which SaveChanges validates alongside the detour.
        Trip.Distance = TotalDistance;

        SaveCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Returns false only for the fixed year, month and day tested below, whatever the time;
    /// OnStartDateChanged and OnEndDateChanged skip such a value.
    /// </summary>
    private static bool DateTimeIsNotDefaultDatePickerValue(DateTime dateTime)
    {
        return !(dateTime.Year == 1900 && dateTime.Month == 1 && dateTime.Day == 1);
    }

    private DateTime _startDate;

    public DateTime StartDate
    {
        get { return _startDate; }
        set
        {
            if (DateTime.Equals(_startDate, value))
            {
                return;
            }

            _startDate = value;
            
            OnStartDateChanged();
            
            RaisePropertyChanged(nameof(StartDate));
        }
    }

    public void OnStartDateChanged()
    {
        // Needs a loaded Trip with a non-null From, and skips the placeholder date so an unset
        // picker never overwrites the start.
        if (Trip != null && DateTimeIsNotDefaultDatePickerValue(StartDate))
        {
            if (Trip.From.DateTime != null)
            {
                // Only the date changes and the stored time of day is kept: a start on day 12 at
                // 14:30 with day 15 picked becomes day 15 at 14:30.
                Trip.From.DateTime = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day) + Trip.From.DateTime.Value.TimeOfDay;
            }
            else
            {
                // Without a stored start, the picked date and StartTime are combined, with .Date
                // dropping any time that StartDate carries from loading.
                Trip.From.DateTime = StartDate.Date + StartTime;

            }

            SaveCommand.RaiseCanExecuteChanged();
        }
    }

    private TimeSpan _startTime;

    public TimeSpan StartTime
    {
        get { return _startTime; }
        set
        {
            if (TimeSpan.Equals(_startTime, value))
            {
                return;
            }

            _startTime = value;
            
            OnStartTimeChanged();
            
            RaisePropertyChanged(nameof(StartTime));
        }
    }

    public void OnStartTimeChanged()
    {
        if (Trip != null)
        {
            if (Trip.From.DateTime != null)
            {
                // Only the time changes: a start on day 12 at 14:30 with 09:15 picked becomes day
                // 12 at 09:15. Unlike the date handlers, no placeholder check applies here.
                Trip.From.DateTime = Trip.From.DateTime.Value.Date + StartTime;

            }
            else
            {
                Trip.From.DateTime = StartDate.Date + StartTime;

            }

            SaveCommand.RaiseCanExecuteChanged();
        }
    }

    private DateTime _endDate;

    public DateTime EndDate
    {
        get { return _endDate; }
        set
        {
            if (DateTime.Equals(_endDate, value))
            {
                return;
            }

            _endDate = value;
            
            OnEndDateChanged();
            
            RaisePropertyChanged(nameof(EndDate));
        }
    }

    public void OnEndDateChanged()
    {
        if (Trip != null && DateTimeIsNotDefaultDatePickerValue(EndDate))
        {
            if (Trip.To.DateTime != null)
            {
                // Mirrors the start-date handling for Trip.To and keeps the stored end time of
                // day.
                Trip.To.DateTime = new DateTime(EndDate.Year, EndDate.Month, EndDate.Day) + Trip.To.DateTime.Value.TimeOfDay;
            }
            else
            {
                Trip.To.DateTime = EndDate.Date + EndTime;

            }

            SaveCommand.RaiseCanExecuteChanged();
        }
    }

    private TimeSpan _endTime;

    public TimeSpan EndTime
    {
        get { return _endTime; }
        set
        {
            if (TimeSpan.Equals(_endTime, value))
            {
                return;
            }

            _endTime = value;
            
            OnEndTimeChanged();
            
            RaisePropertyChanged(nameof(EndTime));
        }
    }

    public void OnEndTimeChanged()
    {
        if (Trip != null)
        {
            if (Trip.To.DateTime != null)
            {
                // Mirrors OnStartTimeChanged for Trip.To and keeps the stored end date.
                Trip.To.DateTime = Trip.To.DateTime.Value.Date + EndTime;

            }
            else
            {
                Trip.To.DateTime = EndDate.Date + EndTime;

            }

            SaveCommand.RaiseCanExecuteChanged();
        }
    }

    private ICommand _expandMapCommand;

    public ICommand ExpandMapCommand => _expandMapCommand ??= new Command(ExecuteExpandMapCommand);

    private void ExecuteExpandMapCommand()
    {
        IsMapExpanded = !IsMapExpanded;
    }

    private bool _isMapExpanded;

    public bool IsMapExpanded
    {
        get { return _isMapExpanded; }
        set
        {
            if (_isMapExpanded == value)
            {
                return;
            }

            _isMapExpanded = value;
            // Re-announces ExpandMapCommand along with the flag, so bindings on the command
            // refresh when the map toggles.
            RaisePropertyChanged(nameof(ExpandMapCommand));

            RaisePropertyChanged(nameof(IsMapExpanded));
        }
    }
}
