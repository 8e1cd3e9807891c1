/*
 * Fills the trip map and backs the trip detail fields. LoadTrip draws the speed sections as
 * polylines, frames the camera on their points, then runs the loaded-trip handler. PlaceEventPins
 * adds one pin per eco event, and LoadMapStyle and SetMapStyle read MapStyle.json from the app
 * package and apply it on the main thread. The rest are static accessors over a
 * TripDetailViewModel. Getters pair the value with true, or the type's default with false when the
 * view model (or its Trip) is null. Setters quietly skip a null target, and the GetEditable*
 * methods return the object that owns the value.
 */
using System.Buffers;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Input;
using AsyncAwaitBestPractices;
using EvdeVik.ApiService.Dto;
using EvdeVik.Helpers.Extensions;
using Maui.GoogleMaps;
using Microsoft.Maui.Graphics;
using AppResources = EvdeVik.Resx.AppResources;

namespace EvdeVik.Views;

public partial class TripDetailPage : BaseContentPage
{
    /// <summary>
    /// The polylines and the camera move both depend on _speedRouteSections, so LoadSpeedSections
    /// must fill it first; the loaded-trip handler runs last, after the camera move has been
    /// posted.
    /// </summary>
    private async Task LoadTrip()
    {
        LoadSpeedSections();
        
        // The polyline adds are awaited, so every section is on the map before the region is
        // computed from the same sections.
        await MainThread.InvokeOnMainThreadAsync(() =>
        {
            foreach (var speedingSection in _speedRouteSections)
            {
                TripMap.Polylines.Add(speedingSection);
            }
        });

        // The region covers the positions of all sections flattened into one list, with 0.3f and
        // _zoomLevel passed through to the helper.
        var mapSpan = MapDistanceCalculation.GetRegionAndZoom(_speedRouteSections.SelectMany(x => x.Positions).ToList(), 0.3f, _zoomLevel);

        // A null span leaves the camera where it is.
        if (mapSpan != null)
        {
            // The move is posted and not awaited, so LoadTrip can continue and call the handler
            // before the animation starts.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                TripMap.MoveToRegion(mapSpan, true);
            });
        }

        // The event handler is called directly as a plain method, with this page as sender.
        TripDetailVM_LoadedTripExtended(this, EventArgs.Empty);
    }

    /// <summary>
    /// Builds one pin per event of the current trip into _eventPins, then hands the whole list to
    /// the map in one main-thread action.
    /// </summary>
    private void PlaceEventPins()
    {
        // A null Events makes the comparison null, so a null list and an empty list both skip all
        // pin work.
        if (_viewModel.Trip.Events?.Count() > 0)
        {
            foreach (var ecoEvent in _viewModel.Trip.Events)
            {
                // The label is the localized resource named after the enum member. Higher ZIndex
                // draws on top: overspeeding 4, harsh acceleration and braking 3, harsh turning
                // and high engine speed 2, standing still and any other type 1. Tag keeps the
                // event for later lookup, and Anchor (0.5, 0.5) centres the icon on the point.
                var eventPin = new Pin()
                {
                    Label = AppResources.ResourceManager.GetString(Enum.GetName(typeof(EcoEventTypeDTO), ecoEvent.Type)),
                    ZIndex = ecoEvent.Type switch
                    {
                        EcoEventTypeDTO.HarshAcceleration => 3,
                        EcoEventTypeDTO.HarshBraking => 3,
                        EcoEventTypeDTO.HarshTurning => 2,
                        EcoEventTypeDTO.Overspeeding => 4,
                        EcoEventTypeDTO.HighEngineSpeed => 2,
                        EcoEventTypeDTO.StandingStill => 1,
                        _ => 1,
                    },
                    Tag = ecoEvent,
                    Anchor = new Point(0.5, 0.5),
                };
                
                // The event location is stored as decimal, while the map's Position takes doubles.
                eventPin.Position = new Maui.GoogleMaps.Position(Decimal.ToDouble(ecoEvent.Location.Latitude), Decimal.ToDouble(ecoEvent.Location.Longitude));

                _eventPins.Add(eventPin);
            }

            // The pins are posted to the main thread, so they may appear after this method has
            // returned.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                foreach (var pin in _eventPins)
                {
                    TripMap.Pins.Add(pin);
                }
            });
        }
    }

    /// <summary>
    /// Returns at once. The file is read on a worker thread, the style is set on the main thread,
    /// and SafeFireAndForget keeps any failure from reaching the caller.
    /// </summary>
    private void LoadMapStyle()
    {
        Task.Run(async () =>
        {
            using Stream fileStream = await FileSystem.OpenAppPackageFileAsync("MapStyle.json");
            using var streamReader = new StreamReader(fileStream);
            var mapStyleJson = streamReader.ReadToEnd();
            // TripMap is a UI element, so the parsed style is applied on the main thread.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                TripMap.MapStyle = MapStyle.FromJson(mapStyleJson);
            });
        }).SafeFireAndForget();
    }

    /// <summary>
    /// Delegates to LoadMapStyle, so the style applied is whatever MapStyle.json holds.
    /// </summary>
    private void SetMapStyleToDark() => LoadMapStyle();

    /// <summary>
    /// Awaitable counterpart of LoadMapStyle. The file read finishes before the task completes, but
    /// the style assignment is only posted and may land afterwards.
    /// </summary>
    private async Task SetMapStyle()
    {
        using Stream fileStream = await FileSystem.OpenAppPackageFileAsync("MapStyle.json");
        using var streamReader = new StreamReader(fileStream);
        var mapStyleJson = streamReader.ReadToEnd();
        // The style is posted to the main thread because the await may resume on another thread.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            TripMap.MapStyle = MapStyle.FromJson(mapStyleJson);
        });
    }

    /// <summary>
    /// For example, a null vm gives (null, false), and a vm with Title "Work" gives ("Work", true).
    /// Every tuple getter below follows this pattern.
    /// </summary>
    private static (string, bool) GetLocationString(TripDetailViewModel vm) =>
        vm != null ? (vm.Title, true) : default;

    /// <summary>
    /// Every setter in this file quietly ignores a null target.
    /// </summary>
    private static void SetLocationString(TripDetailViewModel vm, string value)
    {
        if (vm != null)
            vm.Title = value;
    }

    /// <summary>
    /// The GetEditable* methods that return vm itself do no null check and simply pass vm through.
    /// </summary>
    private static object GetEditableTitle(TripDetailViewModel vm) => vm;

    private static (string, bool) GetCommentString(TripDetailViewModel vm) =>
        vm != null ? (vm.Comment, true) : default;

    private static void SetCommentString(TripDetailViewModel vm, string value)
    {
        if (vm != null)
            vm.Comment = value;
    }

    private static object GetEditableComment(TripDetailViewModel vm) => vm;

    /// <summary>
    /// A null SelectedTripType is treated like a null vm and gives (null, false).
    /// </summary>
    private static (string, bool) GetTripTypeString(TripDetailViewModel vm) =>
        vm?.SelectedTripType != null ? (vm.SelectedTripType.Title, true) : default;

    private static object GetEditableTripType(TripDetailViewModel vm) => vm;

    /// <summary>
    /// Reads SelectedTripType without a null check, so vm must not be null here.
    /// </summary>
    private static object GetEditableTripTypeGroup(TripDetailViewModel vm) => vm.SelectedTripType;

    /// <summary>
    /// Hands out the view model's command object, paired with true, or (null, false) without a view
    /// model.
    /// </summary>
    private static (ICommand, bool) GetEditableTripTypeCommand(TripDetailViewModel vm) =>
        vm != null ? (vm.SelectTriptypeCommand, true) : default;

    private static object GetEditableTripTypeCommandGroup(TripDetailViewModel vm) => vm;

    /// <summary>
    /// The flag is read and written on the view model itself, so every accessor of CanEditTripKind
    /// sees the same value.
    /// </summary>
    private static (bool, bool) GetCanEditTripKind(TripDetailViewModel vm) =>
        vm != null ? (vm.CanEditTripKind, true) : default;

    private static void SetCanEditTripKind(TripDetailViewModel vm, bool value)
    {
        if (vm != null)
            vm.CanEditTripKind = value;
    }

    /// <summary>
    /// Returns vm unchanged.
    /// </summary>
    private static object GetEditableScheduleGroup3(TripDetailViewModel vm) => vm;

    /// <summary>
    /// Reads and writes SelectedDriverString, the driver as shown in text, not a driver object.
    /// </summary>
    private static (string, bool) GetDriverNameString(TripDetailViewModel vm) =>
        vm != null ? (vm.SelectedDriverString, true) : default;

    private static void SetDriverNameString(TripDetailViewModel vm, string value)
    {
        if (vm != null)
            vm.SelectedDriverString = value;
    }

    private static object GetEditableDriverName(TripDetailViewModel vm) => vm;

    /// <summary>
    /// Gives the command DriverEntryFocusedCommand, or (null, false) when vm is null.
    /// </summary>
    private static (ICommand, bool) GetEditableDriverNameCommand(TripDetailViewModel vm) =>
        vm != null ? (vm.DriverEntryFocusedCommand, true) : default;

    private static object GetEditableDriverNameGroup(TripDetailViewModel vm) => vm;

    private static (bool, bool) GetCanEditDriver(TripDetailViewModel vm) =>
        vm != null ? (vm.CanEditDriver, true) : default;

    private static void SetCanEditDriver(TripDetailViewModel vm, bool value)
    {
        if (vm != null)
            vm.CanEditDriver = value;
    }

    private static object GetEditableDriverGroup(TripDetailViewModel vm) => vm;

    /// <summary>
    /// Gives DriverSelectionClearCommand, or (null, false) when vm is null.
    /// </summary>
    private static (ICommand, bool) GetEditableDriverGroupCommand(TripDetailViewModel vm) =>
        vm != null ? (vm.DriverSelectionClearCommand, true) : default;

    private static object GetEditableDriverGroupGroup(TripDetailViewModel vm) => vm;

    /// <summary>
    /// Kilometres are kept as decimal. A null vm gives (0m, false); a detour of 12.5 gives (12.5m,
    /// true).
    /// </summary>
    private static (decimal, bool) GetDetoursDouble(TripDetailViewModel vm) =>
        vm != null ? (vm.PrivateDetourKm, true) : default;

    private static void SetDetoursDouble(TripDetailViewModel vm, decimal value)
    {
        if (vm != null)
            vm.PrivateDetourKm = value;
    }

    private static object GetEditableDetours(TripDetailViewModel vm) => vm;

    private static (bool, bool) GetCanEditPrivateDetour(TripDetailViewModel vm) =>
        vm != null ? (vm.CanEditPrivateDetour, true) : default;

    private static void SetCanEditPrivateDetour(TripDetailViewModel vm, bool value)
    {
        if (vm != null)
            vm.CanEditPrivateDetour = value;
    }

    private static object GetEditableDetoursGroup(TripDetailViewModel vm) => vm;

    /// <summary>
    /// Same shape as the detour pair, but backed by TotalDistance.
    /// </summary>
    private static (decimal, bool) GetMileageDouble(TripDetailViewModel vm) =>
        vm != null ? (vm.TotalDistance, true) : default;

    private static void SetMileageDouble(TripDetailViewModel vm, decimal value)
    {
        if (vm != null)
            vm.TotalDistance = value;
    }

    private static object GetEditableMileage(TripDetailViewModel vm) => vm;

    private static (bool, bool) GetCanEditMileage(TripDetailViewModel vm) =>
        vm != null ? (vm.CanEditMileage, true) : default;

    private static void SetCanEditMileage(TripDetailViewModel vm, bool value)
    {
        if (vm != null)
            vm.CanEditMileage = value;
    }

    private static object GetEditableMileageGroup(TripDetailViewModel vm) => vm;

    private static (string, bool) GetJourneyReasonString(TripDetailViewModel vm) =>
        vm != null ? (vm.Reason, true) : default;

    private static void SetJourneyReasonString(TripDetailViewModel vm, string value)
    {
        if (vm != null)
            vm.Reason = value;
    }

    private static object GetEditableJourneyReason(TripDetailViewModel vm) => vm;

    /// <summary>
    /// GetCanEditTripFromTo, GetCanEditTripFromTo2, GetCanEditTripFromTo3, GetCanEdit,
    /// GetEditableCityBeginGroup3 and GetEditablePlaceBeginGroup3 all read one flag, and their
    /// setters write it. Setting it through any one of them changes what all of them report.
    /// </summary>
    private static (bool, bool) GetCanEditTripFromTo(TripDetailViewModel vm) =>
        vm != null ? (vm.CanEditTripFromTo, true) : default;

    private static void SetCanEditTripFromTo(TripDetailViewModel vm, bool value)
    {
        if (vm != null)
            vm.CanEditTripFromTo = value;
    }

    private static object GetEditableTripFromTo(TripDetailViewModel vm) => vm;

    /// <summary>
    /// The start date and the start time are separate properties (DateTime and TimeSpan) with their
    /// own accessors.
    /// </summary>
    private static (DateTime, bool) GetDateStart(TripDetailViewModel vm) =>
        vm != null ? (vm.StartDate, true) : default;

    private static void SetDateStart(TripDetailViewModel vm, DateTime value)
    {
        if (vm != null)
            vm.StartDate = value;
    }

    private static object GetEditableDateTripStart(TripDetailViewModel vm) => vm;

    private static (bool, bool) GetCanEditDateTime(TripDetailViewModel vm) =>
        vm != null ? (vm.CanEditDateTime, true) : default;

    private static void SetCanEditDateTime(TripDetailViewModel vm, bool value)
    {
        if (vm != null)
            vm.CanEditDateTime = value;
    }

    private static object GetEditableDateTripStartGroup(TripDetailViewModel vm) => vm;

    /// <summary>
    /// A null vm gives (TimeSpan.Zero, false).
    /// </summary>
    private static (TimeSpan, bool) GetTimeStart(TripDetailViewModel vm) =>
        vm != null ? (vm.StartTime, true) : default;

    private static void SetTimeStart(TripDetailViewModel vm, TimeSpan value)
    {
        if (vm != null)
            vm.StartTime = value;
    }

    private static object GetEditableTimeTripStart(TripDetailViewModel vm) => vm;

    /// <summary>
    /// The four CanEditDateTime getter and setter pairs share one flag, so the date and time fields
    /// for start and end are enabled together.
    /// </summary>
    private static (bool, bool) GetCanEditDateTime2(TripDetailViewModel vm) =>
        vm != null ? (vm.CanEditDateTime, true) : default;

    private static void SetCanEditDateTime2(TripDetailViewModel vm, bool value)
    {
        if (vm != null)
            vm.CanEditDateTime = value;
    }

    private static object GetEditableTimeTripStartGroup(TripDetailViewModel vm) => vm;

    /// <summary>
    /// The location getters and setters need both vm and vm.Trip. A null at either level gives
    /// (null, false) or skips the write.
    /// </summary>
    private static (string, bool) GetLocationBegin(TripDetailViewModel vm) =>
        vm?.Trip != null ? (vm.Trip.FromAddress, true) : default;

    private static void SetLocationBegin(TripDetailViewModel vm, string value)
    {
        if (vm?.Trip != null)
            vm.Trip.FromAddress = value;
    }

    private static object GetEditableLocationBegin(TripDetailViewModel vm) => vm;

    /// <summary>
    /// Returns vm.Trip without a null check, so vm must not be null; a null Trip is passed back as
    /// null.
    /// </summary>
    private static object GetEditableLocationBeginGroup2(TripDetailViewModel vm) => vm.Trip;

    private static (bool, bool) GetCanEditTripFromTo2(TripDetailViewModel vm) =>
        vm != null ? (vm.CanEditTripFromTo, true) : default;

    private static void SetCanEditTripFromTo2(TripDetailViewModel vm, bool value)
    {
        if (vm != null)
            vm.CanEditTripFromTo = value;
    }

    private static object GetEditableLocationBeginGroup3(TripDetailViewModel vm) => vm;

    private static (string, bool) GetZipBegin(TripDetailViewModel vm) =>
        vm?.Trip != null ? (vm.Trip.FromPostalCode, true) : default;

    private static void SetZipBegin(TripDetailViewModel vm, string value)
    {
        if (vm?.Trip != null)
            vm.Trip.FromPostalCode = value;
    }

    private static object GetEditableZipBegin(TripDetailViewModel vm) => vm;

    /// <summary>
    /// Same precondition as GetEditableLocationBeginGroup2: vm must not be null.
    /// </summary>
    private static object GetEditableZipBeginGroup2(TripDetailViewModel vm) => vm.Trip;

    /// <summary>
    /// Despite its general name, this pair reads and writes only CanEditTripFromTo.
    /// </summary>
    private static (bool, bool) GetCanEdit(TripDetailViewModel vm) =>
        vm != null ? (vm.CanEditTripFromTo, true) : default;

    private static void SetCanEdit(TripDetailViewModel vm, bool value)
    {
        if (vm != null)
            vm.CanEditTripFromTo = value;
    }

    private static object GetEditableZipBeginGroup3(TripDetailViewModel vm) => vm;

    private static (string, bool) GetCityBegin(TripDetailViewModel vm) =>
        vm?.Trip != null ? (vm.Trip.FromCity, true) : default;

    private static void SetCityBegin(TripDetailViewModel vm, string value)
    {
        if (vm?.Trip != null)
            vm.Trip.FromCity = value;
    }

    private static object GetEditableCityBegin(TripDetailViewModel vm) => vm;

    private static object GetEditableCityBeginGroup2(TripDetailViewModel vm) => vm.Trip;

    private static (bool, bool) GetEditableCityBeginGroup3(TripDetailViewModel vm) =>
        vm != null ? (vm.CanEditTripFromTo, true) : default;

    private static void SetEditableCityBeginGroup3(TripDetailViewModel vm, bool value)
    {
        if (vm != null)
            vm.CanEditTripFromTo = value;
    }

    private static object GetEditableCityBeginGroup4(TripDetailViewModel vm) => vm;

    private static (string, bool) GetPlaceBegin(TripDetailViewModel vm) =>
        vm?.Trip != null ? (vm.Trip.FromDescription, true) : default;

    private static void SetPlaceBegin(TripDetailViewModel vm, string value)
    {
        if (vm?.Trip != null)
            vm.Trip.FromDescription = value;
    }

    private static object GetEditablePlaceBegin(TripDetailViewModel vm) => vm;

    private static object GetEditablePlaceBeginGroup2(TripDetailViewModel vm) => vm.Trip;

    private static (bool, bool) GetEditablePlaceBeginGroup3(TripDetailViewModel vm) =>
        vm != null ? (vm.CanEditTripFromTo, true) : default;

    private static void SetEditablePlaceBeginGroup3(TripDetailViewModel vm, bool value)
    {
        if (vm != null)
            vm.CanEditTripFromTo = value;
    }

    private static object GetEditablePlaceBeginGroup4(TripDetailViewModel vm) => vm;

    /// <summary>
    /// The end date and time mirror the start accessors, backed by EndDate and EndTime.
    /// </summary>
    private static (DateTime, bool) GetDateEnd(TripDetailViewModel vm) =>
        vm != null ? (vm.EndDate, true) : default;

    private static void SetDateEnd(TripDetailViewModel vm, DateTime value)
    {
        if (vm != null)
            vm.EndDate = value;
    }

    private static object GetEditableDateEnd(TripDetailViewModel vm) => vm;

    private static (bool, bool) GetCanEditDateTime3(TripDetailViewModel vm) =>
        vm != null ? (vm.CanEditDateTime, true) : default;

    private static void SetCanEditDateTime3(TripDetailViewModel vm, bool value)
    {
        if (vm != null)
            vm.CanEditDateTime = value;
    }

    private static object GetEditableDateEndGroup(TripDetailViewModel vm) => vm;

    private static (TimeSpan, bool) GetTimeEnd(TripDetailViewModel vm) =>
        vm != null ? (vm.EndTime, true) : default;

    private static void SetTimeEnd(TripDetailViewModel vm, TimeSpan value)
    {
        if (vm != null)
            vm.EndTime = value;
    }

    private static object GetEditableTimeEnd(TripDetailViewModel vm) => vm;

    private static (bool, bool) GetCanEditDateTime4(TripDetailViewModel vm) =>
        vm != null ? (vm.CanEditDateTime, true) : default;

    private static void SetCanEditDateTime4(TripDetailViewModel vm, bool value)
    {
        if (vm != null)
            vm.CanEditDateTime = value;
    }

    private static object GetEditableTimeEndGroup(TripDetailViewModel vm) => vm;

    /// <summary>
    /// The Niveau accessors read and write the destination fields of Trip (ToAddress,
    /// ToPostalCode), while the Begin ones use the From fields.
    /// </summary>
    private static (string, bool) GetLocationNiveau(TripDetailViewModel vm) =>
        vm?.Trip != null ? (vm.Trip.ToAddress, true) : default;

    private static void SetLocationNiveau(TripDetailViewModel vm, string value)
    {
        if (vm?.Trip != null)
            vm.Trip.ToAddress = value;
    }

    private static object GetEditableLocationNiveau(TripDetailViewModel vm) => vm;

    /// <summary>
    /// vm must not be null; the result is vm.Trip.
    /// </summary>
    private static object GetEditableLocationNiveauGroup2(TripDetailViewModel vm) => vm.Trip;

    private static (bool, bool) GetCanEditTripFromTo3(TripDetailViewModel vm) =>
        vm != null ? (vm.CanEditTripFromTo, true) : default;

    private static void SetCanEditTripFromTo3(TripDetailViewModel vm, bool value)
    {
        if (vm != null)
            vm.CanEditTripFromTo = value;
    }

    private static object GetEditableLocationNiveauGroup3(TripDetailViewModel vm) => vm;

    /// <summary>
    /// Reads Trip.ToPostalCode and falls back to (null, false) when vm or Trip is null.
    /// </summary>
    private static (string, bool) GetZipNiveau(TripDetailViewModel vm) =>
        vm?.Trip != null ? (vm.Trip.ToPostalCode, true) : default;
}
