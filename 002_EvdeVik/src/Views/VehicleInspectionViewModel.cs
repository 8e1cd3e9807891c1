/*
 * Runs a vehicle inspection as a card carousel. The first card in ChecklistItems picks the
 * vehicle, trailer, sheet and start readings, and Start creates the inspection on the server. It
 * then appends one card per inspection item and a final sign-and-send card. Moving forward from an
 * item card validates it and uploads its unsent results and photos in the background. The
 * signature is rendered to an image and sent last, then the collection is cut back to the first
 * card. InitializeAsync must run first, because most handlers read ChecklistItems[0] and the
 * created inspection.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Net;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using EvdeVik.ApiService;
using EvdeVik.ApiService.Dto;
using EvdeVik.Helpers.Extensions;
using EvdeVik.Models;
using EvdeVik.Models.Checklist;
using EvdeVik.Models.VehicleInspection;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Graphics.Platform;
using Polly;
using AsyncAwaitBestPractices.MVVM;
using AsyncAwaitBestPractices;
using EvdeVik.Resx;
using EvdeVik.Services;
using System.Diagnostics.CodeAnalysis;
using EvdeVik.Views.Dialogs;
using Plugin.Media.Abstractions;
using Plugin.Media;

namespace EvdeVik.Views
{
    public partial class VehicleInspectionViewModel : BaseViewModel
    {
        private readonly IApiManager _apiManager;
        private readonly IUserPreferences _userPreferences;
        private readonly IDialogService _dialogService;
        private readonly ISettingsService _settingsService;
        private readonly ISessionService _sessionService;
        private readonly ILogger<VehicleInspectionViewModel> _loggingService;
        private readonly IAuthorizationService _authorizationService;
        private readonly Color _lightPrimaryColor;
        private readonly Color _validationErrorColor;
        /// <summary>
        /// Set by StartVehicleInspection from the server's reply, and stays null if that call
        /// returned null. Item uploads and the signature send both read its Id. ResetInspection
        /// does not clear it, so it keeps pointing at the last created inspection until the next
        /// start.
        /// </summary>
        private ExistingVehicleInspectionItemResultDto? _createdInspection;
        /// <summary>
        /// The administration card that InitializeAsync puts at index 0. It stays null until then,
        /// so ReloadInspectionSheets does nothing before initialisation, and the handlers that read
        /// it only fire after it is set.
        /// </summary>
        private ChecklistAdministrationItem _administrationItem;

        public VehicleInspectionViewModel(
            IApiManager apiManager,
            IUserPreferences userPreferences,
            IDialogService dialogService,
            ISettingsService settingsService,
            ISessionService sessionService,
            ILogger<VehicleInspectionViewModel> logger,
            IAuthorizationService authorizationService
        ) {
            _apiManager = apiManager;
            _userPreferences = userPreferences;
            _sessionService = sessionService;
            _dialogService = dialogService;
            _settingsService = settingsService;
            // The handler detaches itself on the first logout, so this instance reacts to a single
            // LoggingOut event.
            _sessionService.LoggingOut += _sessionService_LoggingOut;
            _loggingService = logger;
            _authorizationService = authorizationService;

            // The display info is in physical pixels, so dividing by density gives
            // device-independent units. For example, 1080 px at density 3 gives 360 units, and 94%
            // of that is 338.4 for the carousel width. The height works the same way, at 78% for
            // the start page.
            CarouselWidth = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.94;
            StartPageHeight = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density * 0.78;

            // With no current user the comparison is false, so the metric system is used.
            IsImperialSystem = _sessionService.CurrentUser?.MeasurementSystem == SystemOfMeasurement.Imperial;

            // The authorisation check is not awaited: CanCreateAdministration stays false, and the
            // create command stays disabled, until the background call finishes. SafeFireAndForget
            // keeps a failure from surfacing in the constructor.
            Task.Run(async () => { CanCreateAdministration = await _authorizationService.AuthorizeAction(AuthorizationActionRight.Administration_NewVehicleWithoutDevice); }).SafeFireAndForget();
        }


        /// <summary>
        /// Emptying AdministrationCollection matters here, because InitializeAsync only rebuilds
        /// when that collection is empty.
        /// </summary>
        private void _sessionService_LoggingOut(object sender, EventArgs e)
        {
            _sessionService.LoggingOut -= _sessionService_LoggingOut;
            AdministrationCollection.Clear();
            ChecklistItems.Clear();
            IsInitialized = false;
        }


        private double _carouselWidth;
        public double CarouselWidth
        {
            get => _carouselWidth;
            set
            {
                // The equality guard skips redundant PropertyChanged events when the computed size
                // does not change.
                if (_carouselWidth == value)
                    return;

                _carouselWidth = value;
                RaisePropertyChanged();
            }
        }

        private double _startPageHeight;
        public double StartPageHeight
        {
            get => _startPageHeight;
            set
            {
                if (_startPageHeight == value)
                    return;

                _startPageHeight = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Fixed at construction from the user's measurement system and handed to the
        /// administration card, which converts the mileage it shows.
        /// </summary>
        public bool IsImperialSystem { get; }

        public override async Task InitializeAsync()
        {
            // The guard checks AdministrationCollection, not ChecklistItems. Any earlier run that
            // added cached or server entries therefore makes later calls return at once.
            if (AdministrationCollection.Any())
                return;

            // Added while ChecklistItems is still empty, so this card sits at index 0. Id -1 keeps
            // it from matching any server item Id used by NextQuestion lookups.
            ChecklistItems.Add(new ChecklistAdministrationItem(new ChecklistQuestionDTO
            {
                Id = -1,
                Question = AppResources.AdministrationChecklist,
                Hint = AppResources.AdministrationChecklistHint,
                AttachmentRequired = false,
                Order = 0,
                Type = ChecklistType.Administration,
            },
            _apiManager,
            IsImperialSystem)
            {
                ValidationError = ChecklistValidationError.None
            });
            // The subscription comes after the first Add, so the administration card is not routed
            // to ChecklistItem_PropertyChanged. Its changes go through
            // AdministrationItem_PropertyChanged and InspectionCarouselViewModel_PropertyChanged
            // instead.
            ChecklistItems.CollectionChanged += ChecklistItems_CollectionChanged;

            // Busy is cleared later on the main thread, either in a dialog callback when no
            // vehicle or sheet exists, or at the end of the selection block below.
            SetBusy(true);

            if (ChecklistItems[0] is ChecklistAdministrationItem administrationItem)
            {
                _administrationItem = administrationItem;
                administrationItem.SelectedAdministrationChanged += SelectedAdministrationUpdated;
                administrationItem.SelectedInspectionSheetChanged += SelectedInspectionSheet_Changed;
                administrationItem.PropertyChanged += AdministrationItem_PropertyChanged;

                var administrationItems = await _apiManager.GetAdministrations();

                // The cache holds comma-separated "plate;type" entries, for example
                // "AB123;HeavyVehicle,CD45;Light", which yields two cached vehicles. Split with a
                // limit of 2 keeps any further semicolons inside the type part, and each entry
                // needs a semicolon for splittedValue[1] to exist.
                if (!string.IsNullOrEmpty(_userPreferences.InspectionSelectedAdministrationsCache))
                {
                    AdministrationCollection.AddRange(_userPreferences.InspectionSelectedAdministrationsCache
                    .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    ?.Select((x) => {
                        var splittedValue = x.Split(new[] { ';' }, 2);

                        var licensePlate = splittedValue[0];
                        // If the name does not parse, TryParse leaves type at the enum's default
                        // value. The short names "Heavy" and "Light" are then mapped by hand, and
                        // any other text keeps the default.
                        if (!Enum.TryParse(splittedValue[1], out AdministrationType type))
                        {
                            if (splittedValue[1] == "Heavy")
                                type = AdministrationType.HeavyVehicle;
                            else if (splittedValue[1] == "Light")
                                type = AdministrationType.LightVehicle;
                        }

                        // car2 is the fallback icon for every type the switch does not list, such
                        // as Trailer.
                        EquipmentType equipmentType = EquipmentType.car2;

                        switch (type)
                        {
                            case AdministrationType.LightVehicle:
                                equipmentType = EquipmentType.car2;
                                break;
                            case AdministrationType.HeavyVehicle:
                                equipmentType = EquipmentType.truck2;
                                break;
                            case AdministrationType.Equipment:
                                equipmentType = EquipmentType.equipment2;
                                break;
                            case AdministrationType.Bike:
                                equipmentType = EquipmentType.bike2;
                                break;
                            case AdministrationType.Asset:
                                equipmentType = EquipmentType.asset2;
                                break;
                        }

                        // IsNew marks entries rebuilt from the cache.
                        // SelectedAdministrationUpdated skips fetching equipment readings for such
                        // entries.
                        return new Administration()
                        {
                            IsNew = true,
                            LicensePlate = licensePlate,
                            Type = type,
                            EquipmentType = equipmentType,
                        };
                    }), NotifyCollectionChangedAction.Add);

                }

                // The trailer cache is a plain comma-separated list of plates, and each plate
                // becomes a Trailer entry.
                if (!string.IsNullOrEmpty(_userPreferences.InspectionSelectedTrailersCache))
                {
                    AdministrationCollection.AddRange(
                    _userPreferences.InspectionSelectedTrailersCache.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select((x) => new Administration()
                        {
                            IsNew = true,
                            LicensePlate = x,
                            Type = AdministrationType.Trailer,
                        }), NotifyCollectionChangedAction.Add);
                }

                // Resulting order in AdministrationCollection: cached vehicles, cached trailers,
                // then the server list without Asset entries.
                if (administrationItems != null)
                    AdministrationCollection.AddRange(administrationItems.Where((x) => x.Type != AdministrationType.Asset), NotifyCollectionChangedAction.Add);

                var defaultAdministration = (Administration?)null;
                if (!string.IsNullOrEmpty(_userPreferences.InspectionSelectedAdministrationLicensePlate))
                {
                    // Contains is an ordinal, case-sensitive substring test on Title, and the
                    // first hit wins. A saved "AB1" would also match a later "AB123" if that came
                    // first.
                    defaultAdministration = AdministrationCollection.FirstOrDefault(x => x.Title.Contains(_userPreferences.InspectionSelectedAdministrationLicensePlate));
                }

                if (defaultAdministration == null)
                {

                    // The fallback takes the first item of the unfiltered server list, so it can
                    // be an Asset. With no server items and no cached match, the method stops
                    // after the dialog. In that case location is not requested and the Start
                    // refresh handler is not attached.
                    if (administrationItems == null ||
                    (defaultAdministration = administrationItems.FirstOrDefault()) == null)
                    {
                        MainThread.BeginInvokeOnMainThread(async () =>
                        {
                            await _dialogService.ShowOkDialog("",
                                AppResources.NoAdministrationAvailable);
                            IsBusy = false;
                        });
                        return;
                    }
                }

                // The sheet list update is dispatched to the main thread before the selection
                // block below. AvailableInspectionSheets is filled by the time
                // SelectedInspectionSheetIndex is read there.
                await ReloadInspectionSheets();

                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    // The picker's own list is the raw server result, unlike
                    // AdministrationCollection, which also holds cached entries and drops Asset
                    // entries.
                    administrationItem.Administrations = new ObservableRangeCollection<Administration>(administrationItems);
                    administrationItem.Hint = AppResources.VehicleInspectionHint;

                    // Trailer and vehicle are restored by the same substring lookup as the
                    // default. The trailer comes first, so it is in place before the vehicle
                    // change triggers the card's handlers.
                    if (!string.IsNullOrEmpty(_userPreferences.InspectionSelectedTrailerLicensePlate))
                    {
                        administrationItem.SelectedTrailer = AdministrationCollection.FirstOrDefault(x => x.Title.Contains(_userPreferences.InspectionSelectedTrailerLicensePlate)); ;
                    }

                    if (!string.IsNullOrEmpty(_userPreferences.InspectionSelectedAdministrationLicensePlate))
                    {
                        administrationItem.SelectedAdministration = AdministrationCollection.FirstOrDefault(x => x.Title.Contains(_userPreferences.InspectionSelectedAdministrationLicensePlate)); ;
                    }
                    else
                    {
                        administrationItem.SelectedAdministration = defaultAdministration;
                    }
                    // IndexOf gives -1 when the selected sheet is not among the available ones.
                    // OnSelectedInspectionSheetIndexChanged ignores negative indexes.
                    SelectedInspectionSheetIndex = administrationItem.AvailableInspectionSheets.IndexOf(administrationItem.SelectedInspectionSheet);

                    IsBusy = false;

                    // The saved trailer toggle only comes back for a heavy vehicle, and it is off
                    // for any other type.
                    IsTrailerAdded = _userPreferences.IsTrailerAdded && administrationItem.SelectedAdministration?.Type == AdministrationType.HeavyVehicle;
                });
            }

            // First() is the administration card. This handler re-queries Start when the vehicle
            // or sheet changes.
            ChecklistItems.First().PropertyChanged += InspectionCarouselViewModel_PropertyChanged;

            // Location is requested last, so a slow or refused location lookup never delays the
            // selection above.
            await RequestLocationPermission();
        }

        private async Task ReloadInspectionSheets()
        {

            if (_administrationItem != null)
            {
                // An empty or missing sheet list shows a dialog and clears busy, and the current
                // sheet collection on the card is left as it was.
                var vehicleInspectionSheets = await _apiManager.GetVehicleInspectionCustomSheets(0);

                if (vehicleInspectionSheets is null || vehicleInspectionSheets.Count == 0)
                {
                    MainThread.BeginInvokeOnMainThread(async () => {
                        await _dialogService.ShowOkDialog("",
                            AppResources.NoChecklistsAvailable);
                        IsBusy = false;
                    });
                    return;
                }

                MainThread.BeginInvokeOnMainThread(() => {
                    _administrationItem.InspectionSheetCollection = null;
                    // Nulling the collection first and then assigning a new list copy gives the
                    // card two separate assignments before its applicable sheets are recomputed.
                    _administrationItem.InspectionSheetCollection = new List<VehicleInspectionCustomSheetDTO>(vehicleInspectionSheets);
                    _administrationItem.UpdateAppliccableInspectionSheets();
                    // A stored Id of 0 means no saved choice. A saved Id missing from the fresh
                    // list falls back to the first sheet. The lookup uses the full list, so the
                    // index can still come out as -1 if that sheet is not applicable.
                    if (_userPreferences.SelectedInspectionSheetId != 0)
                    {
                        _administrationItem.SelectedInspectionSheet = vehicleInspectionSheets.FirstOrDefault((x) => x.Id == _userPreferences.SelectedInspectionSheetId) ?? vehicleInspectionSheets.FirstOrDefault();
                        SelectedInspectionSheetIndex = _administrationItem.AvailableInspectionSheets.IndexOf(_administrationItem.SelectedInspectionSheet);
                    }
                });
            }
        }

        public override async Task OnAppearingAsync()
        {
            SignatureLines = null;

            // Sheets are fetched again on every appearance, so server-side changes show up when
            // the user returns to the page.
            await ReloadInspectionSheets();
            await base.OnAppearingAsync();
        }

        private void AdministrationItem_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ChecklistAdministrationItem.SelectedTrailer) ||
                e.PropertyName == nameof(ChecklistAdministrationItem.Mileage) ||
                e.PropertyName == nameof(ChecklistAdministrationItem.CustomFieldValue) ||
                e.PropertyName == nameof(ChecklistAdministrationItem.EngineTotalHoursValue))
            {
                // Wrapping in Begin allows us to update immidietly
                // instead for waiting for next tick
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    // Validation runs before the command refresh, because CanStart reads the
                    // validation flags that this call sets.
                    ValidateStartInspection(_administrationItem);
                    this.StartCommand.NotifyCanExecuteChanged();
                });
            }
        }

        private async Task RequestLocationPermission()
        {
            // The token caps the whole lookup at 6 seconds, and the request's own timeout is 5
            // seconds.
            using var localeCancelTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(6));

            if (await _sessionService.RequestPermission(PermissionType.LocationWhenInUse))
            {
                if (ChecklistItems.First() is ChecklistAdministrationItem administrationChecklistItem)
                {
                    try
                    {

                        Location? location = null;

                        location = await Geolocation.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Default, TimeSpan.FromSeconds(5)), localeCancelTokenSource.Token);

                        // When no fresh fix arrives, the last cached position is used, and that
                        // may also be null.
                        if (location == null)
                            location = await Geolocation.GetLastKnownLocationAsync();

                        if (location != null)
                        {
                            administrationChecklistItem.AppLocation = location;
                            // The coordinates are stored before geocoding, so they are sent with
                            // the inspection even if no address is found.
                            var (Street, StreetNumber, PostalCode, City, _, CountryCode) = await LocationService.GetGeocodedAddress(location.Latitude, location.Longitude);

                            if (!string.IsNullOrEmpty(City))
                            {
                                MainThread.BeginInvokeOnMainThread(() =>
                                {
                                    // Parts are joined only when present. For example, "Main St",
                                    // "5", "1234", "Town", "NO" gives "Main St 5, 1234 Town, NO",
                                    // and an empty street and number drop the leading "…, ". No
                                    // address is set at all unless City is filled.
                                    var address = (!string.IsNullOrEmpty(Street) ? Street + " " : string.Empty) + StreetNumber;
                                    administrationChecklistItem.AppLocationAddress = $"{(!string.IsNullOrEmpty(address) ? address + ", " : string.Empty)}{(!string.IsNullOrEmpty(PostalCode) ? PostalCode + " " : string.Empty)}{City}, {CountryCode}";
                                });
                            }
                        }

                    }
                    catch (FeatureNotSupportedException fnsEx)
                    {
                        _loggingService.LogWarning(fnsEx, "Feature not supported [RequestLocationPermission]");
                    }
                    catch (FeatureNotEnabledException)
                    {
                        // Location services are off: the user may confirm to open the device's
                        // location settings, and the address stays empty either way.
                        if (await _dialogService.ShowOkCancelDialog(AppResources.Location + " " + AppResources.Permission, AppResources.Location + " " + AppResources.PermissionDisabled))
                            _settingsService.OpenLocationSettings();
                    }
                    catch (PermissionException pEx)
                    {
                        _loggingService.LogWarning(pEx, "Feature not supported [RequestLocationPermission]");
                    }
                    catch (Exception ex)
                    {
                        _loggingService.LogError(ex, "Exception while RequestLocationPermission");
                    }
                }
            }
        }

        /// <summary>
        /// A null sheet only refreshes Start. A real sheet is saved as the preferred Id, mirrored
        /// into the picker index, and revalidated, because required fields depend on the sheet.
        /// </summary>
        private void SelectedInspectionSheet_Changed(object sender, VehicleInspectionCustomSheetDTO selectedInspectionSheet)
        {
            if (selectedInspectionSheet != null)
            {
                // The saved Id is what ReloadInspectionSheets and SelectedAdministrationUpdated
                // prefer on later selections.
                _userPreferences.SelectedInspectionSheetId = selectedInspectionSheet.Id;
                SelectedInspectionSheetIndex = _administrationItem.AvailableInspectionSheets.IndexOf(selectedInspectionSheet);

                ValidateStartInspection(_administrationItem);
            }

            StartCommand?.NotifyCanExecuteChanged();
        }

        private string _vehicleLicencePlate;
        public string VehicleLicencePlate
        {
            get => _vehicleLicencePlate;
            set
            {
                // An ordinal comparison means a change in letter case counts as a new value.
                if (string.Equals(_vehicleLicencePlate, value, StringComparison.Ordinal))
                    return;

                _vehicleLicencePlate = value;
                OnVehicleLicencePlateChanged();
                RaisePropertyChanged();
            }
        }

        public void OnVehicleLicencePlateChanged()
        {
            // The lowercase field is the one the RelayCommand generator creates on first access of
            // SendInspectionCommand. Using it with ?. skips notification when the command does not
            // exist yet.
            sendInspectionCommand?.NotifyCanExecuteChanged();
        }

        public override void OnIsBusyChanged()
        {
            // Both Start and SendInspection disable themselves while busy, so they must re-query
            // whenever IsBusy flips.
            SendInspectionCommand?.NotifyCanExecuteChanged();
            StartCommand?.NotifyCanExecuteChanged();
        }

        private void InspectionCarouselViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // nameof on a member access yields just the member name, so these compare against
            // "SelectedAdministration" and "SelectedInspectionSheet".
            if (e.PropertyName == nameof(_administrationItem.SelectedAdministration) ||
                e.PropertyName == nameof(_administrationItem.SelectedInspectionSheet))
            {
                StartCommand?.NotifyCanExecuteChanged();
            }
        }

        [RelayCommand(CanExecute = nameof(CanStart))]
        void Start(ChecklistAdministrationItem administrationItem)
        {
            if (administrationItem == null)
                return;

            // The flags are recomputed here rather than trusted, because field values may have
            // changed since the last property-driven validation.
            ValidateStartInspection(administrationItem);
            if (IsTrailerMissingValidationError ||
                IsMileageEnteredValidationError ||
                IsCustomFieldEnteredValidationError ||
                IsEngineTotalHoursOfOperationFieldEnteredValidationError)
                return;

            // The server calls run off the UI thread. Errors are swallowed by SafeFireAndForget,
            // which can leave busy set if the API call throws.
            Task.Run(async () => await StartVehicleInspection(administrationItem)).SafeFireAndForget();
        }

        private async Task StartVehicleInspection(ChecklistAdministrationItem administrationItem)
        {
            // More than one card means an inspection is already under way, so a second tap or a
            // queued start does nothing.
            if (ChecklistItems.Count > 1)
                return;

            SetBusy(true);

            var _account = _sessionService.CurrentUser;
            // Despite its name, this holds the selected inspection sheet's Id.
            var _administrationId = administrationItem.SelectedInspectionSheet.Id;

            var mileage = administrationItem.MileageAsKm;
            var latitude = administrationItem.AppLocation?.Latitude;
            var longitude = administrationItem.AppLocation?.Longitude;
            var locationAddress = administrationItem.AppLocationAddress;

            // A vehicle Id of 0 is sent as null, while the plate is still passed below.
            long? administrationSelectedId = administrationItem.SelectedAdministration?.Id == 0 ? null : administrationItem.SelectedAdministration?.Id;

            // The trailer Id is sent only while the trailer toggle is on. A trailer with Id 0
            // becomes null, and since the plate below depends on a non-null Id, such a trailer
            // sends neither Id nor plate.
            long? selectedTrailerId = IsTrailerAdded ? administrationItem.SelectedTrailer?.Id == 0 ? null : administrationItem.SelectedTrailer?.Id : null;

            // A missing location is sent as 0 latitude and 0 longitude.
            NewVehicleInspectionDto dto = new NewVehicleInspectionDto(_account.Id,
                _administrationId,
                mileage,
                latitude ?? 0,
                longitude ?? 0,
                locationAddress,
                administrationSelectedId,
                selectedTrailerId,
                administrationItem.SelectedAdministration?.LicensePlate,
                selectedTrailerId == null ? null : administrationItem.SelectedTrailer?.LicensePlate,
                administrationItem.CustomFieldValue,
                administrationItem.EngineTotalHoursValue
                );
            var createdInspection = await _apiManager.NewVehicleInspection(dto);

            _createdInspection = createdInspection;
            if (createdInspection != null)
            {
                string? language = null;
                if (administrationItem.SelectedInspectionSheet?.SecondaryLanguages is not null)
                {
                    // Language is chosen in three steps: an exact tag match such as "nb-NO", then
                    // a match on the first subtag against the two-letter UI language (UI "nb"
                    // matches "nb-NO"), then the sheet's primary language. With no secondary list,
                    // the primary language is used directly.
                    language = administrationItem.SelectedInspectionSheet?.SecondaryLanguages.FirstOrDefault(x => x == CultureInfo.CurrentUICulture.IetfLanguageTag);
                    if (string.IsNullOrEmpty(language))
                        language = administrationItem.SelectedInspectionSheet?.SecondaryLanguages.FirstOrDefault(x => x.Split(new[] { "-" }, 2, StringSplitOptions.RemoveEmptyEntries)[0] == CultureInfo.CurrentUICulture.TwoLetterISOLanguageName) ?? administrationItem.SelectedInspectionSheet?.PrimaryLanguage;
                }
                else
                {
                    language = administrationItem.SelectedInspectionSheet.PrimaryLanguage;
                }

                var inspectionItems = await _apiManager.GetInspectionItems(createdInspection.Id, language);

                if (inspectionItems != null)
                {
                    // Is showing trailer items
                    if (!IsTrailerAdded)
                    {
                        // Without the trailer toggle, trailer-only items are dropped before cards
                        // are built, so they neither show nor count toward progress.
                        inspectionItems.RemoveAll(x => x.Applicability == VehicleInspectionItemApplicability.Trailer);
                    }

                    // The PLINQ OrderBy sets the order and ToList keeps it, so cards appear by
                    // Ordinal. Awaiting the main-thread add makes sure they exist before the sign
                    // card is appended.
                    await MainThread.InvokeOnMainThreadAsync(() => ChecklistItems.AddRange(inspectionItems.AsParallel()
                                                           .OrderBy(x => x.Ordinal)
                                                           .Select(x => new VehicleInspectionSubitemsItem(x, administrationItem.SelectedInspectionSheet.FailedItemsAttachmentRequired, administrationItem.SelectedInspectionSheet.FailedItemsCommentRequired))
                                                           .ToList(),
                                            NotifyCollectionChangedAction.Add));

                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        // The sign-and-send card always comes last. ScrollToNextItem relies on
                        // that to tell when it has reached the final card.
                        ChecklistItems.Add(new ChecklistSignSendItem(new ChecklistQuestionDTO
                        {
                            Id = -1,
                            Question = AppResources.SignAndSendResults,
                            Hint = AppResources.SignAndSendResultsHint,
                            Order = 0,
                            Type = ChecklistType.SignSend,
                            AttachmentRequired = false,
                        }));
                        // With more than one card, CanStart now returns false and Start becomes
                        // disabled.
                        StartCommand?.NotifyCanExecuteChanged();

                        // Moving on from the administration card scrolls to index 1, the first
                        // inspection item.
                        ScrollToNextItem(administrationItem);

                        UpdateProgress();

                        SetBusy(false);
                    });

                    return;
                }
                else
                {
                    // Something went wrong
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        // The dialog is not awaited, so busy clears as soon as it opens.
                        _dialogService.ShowOkDialog(AppResources.Error, AppResources.InspectionSheetNoItems);
                        SetBusy(false);
                    });
                    return;
                }
            }

            // This is reached only when the server returned no inspection, and no message is shown
            // in that case.
            SetBusy(false);
        }

        private ObservableRangeCollection<VehicleInspectionCommentItem> _checklistItems = new ObservableRangeCollection<VehicleInspectionCommentItem>();
        public ObservableRangeCollection<VehicleInspectionCommentItem> ChecklistItems
        {
            get => _checklistItems;
            set
            {
                if (Equals(_checklistItems, value))
                    return;
                // The collection handler moves to the new collection. Commands bound through these
                // properties are re-announced so bindings pick up their state again.
                _checklistItems.CollectionChanged -= ChecklistItems_CollectionChanged;
                _checklistItems = value;
                _checklistItems.CollectionChanged += ChecklistItems_CollectionChanged;
                RaisePropertyChanged(nameof(BackwardCommand));
                RaisePropertyChanged(nameof(FocusedAdministrationSearchCommand));
                RaisePropertyChanged(nameof(FocusedTrailerSearchCommand));
                RaisePropertyChanged(nameof(StartCommand));
                RaisePropertyChanged();
            }
        }

        private void ChecklistItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                // Sub-item card handlers follow membership: items leaving the collection are
                // unhooked and new items are hooked.
                foreach (VehicleInspectionCommentItem? oldItem in e.OldItems)
                    oldItem.PropertyChanged -= ChecklistItem_PropertyChanged;
            }
            if (e.NewItems != null)
            {
                foreach (VehicleInspectionCommentItem? newItem in e.NewItems)
                    newItem.PropertyChanged += ChecklistItem_PropertyChanged;
            }
        }

        private void ChecklistItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(VehicleInspectionSubitemsItem.SubItems))
            {
                // A failed sub-item opens its comment area and a passed one closes it. Other
                // conclusions leave it as it is.
                foreach (var subItem in (sender as VehicleInspectionSubitemsItem)!.SubItems)
                {
                    if (subItem.Conclusion == VehicleInspectionConclusion.Failed)
                        subItem.IsCommentExpanded = true;
                    else if (subItem.Conclusion == VehicleInspectionConclusion.Passed)
                        subItem.IsCommentExpanded = false;
                }
            }
            else if (e.PropertyName == nameof(VehicleInspectionSubitemsItem.Answer))
            {
                // A new answer can change completeness, so progress and the send command's state
                // are refreshed.
                UpdateProgress();
                SendInspectionCommand?.NotifyCanExecuteChanged();
            }
        }

        /// <summary>
        /// The view listens to this and scrolls the carousel to the given card index.
        /// </summary>
        public event EventHandler<long> ScrollTo;

        private void OnScrollTo(long index)
        {
            // Negative indexes come from IndexOf misses or from moving back from index 0, and they
            // are dropped.
            if (index < 0)
                return;

            ScrollTo?.Invoke(this, index);
        }

        /// <summary>
        /// Raised once per invalid sub-item, so the view can bring that entry into view.
        /// </summary>
        public event EventHandler<VehicleInspectionCommentItem> ScrollToListItem;

        private void OnScrollToListItem(VehicleInspectionCommentItem inspectionItem)
        {
            if (inspectionItem == null)
                return;

            ScrollToListItem?.Invoke(this, inspectionItem);
        }

        private double _checklistProgress;
        public double ChecklistProgress
        {
            get => _checklistProgress;
            private set
            {
                if (_checklistProgress == value)
                    return;
                _checklistProgress = value;
                OnChecklistProgressChanged();
                RaisePropertyChanged();
            }
        }

        public void OnChecklistProgressChanged()
        {
            // A progress change re-queries SendInspection through its generated backing field.
            sendInspectionCommand?.NotifyCanExecuteChanged();
        }

        private void UpdateProgress()
        {
            // Progress is the share of item cards whose sub-items have all been sent. For example,
            // 3 of 4 complete cards gives 0.75. A card with no sub-items counts as complete, and
            // with only the administration card present the value is 0.
            var checklistInspectionItems = ChecklistItems.OfType<VehicleInspectionSubitemsItem>();
            ChecklistProgress = ChecklistItems.Count > 1
                ? checklistInspectionItems.Count(x => !x.SubItems.Any(y => !y.IsSent)) / (double)checklistInspectionItems.Count()
                : 0;
        }


        private void ScrollToNextItem(VehicleInspectionCommentItem currentItem)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (currentItem is VehicleInspectionSubitemsItem inspectionSubitemsItem)
                {
                    // On a failed check, every invalid sub-item is expanded, shaken and scrolled
                    // to, and the carousel stays on the card.
                    if (inspectionSubitemsItem.ValidationCheck())
                    {
                        Action();
                    }
                    else
                    {
                        foreach (var subItem in inspectionSubitemsItem.SubItems)
                        {
                            if (subItem.ValidationError != ChecklistValidationError.None)
                            {
                                subItem.IsCommentExpanded = true;
                                subItem.ShakeInspectionItemCommand?.Execute(CancellationToken.None);
                                OnScrollToListItem(subItem);
                            }
                        }
                        return;
                    }

                    // The upload runs in the background after the carousel has moved on. Sub-items
                    // whose update call fails stay unsent and are retried the next time the card
                    // is passed.
                    Task.Run(async () =>
                    {
                        foreach (var item in inspectionSubitemsItem.SubItems)
                        {
                            if (item.IsSent)
                                continue;

                            // Each unsent sub-item is posted on its own, and IsSent becomes true
                            // only on a success status.
                            var updateResponse = await _apiManager.UpdateInspectionItem(new UpdatedVehicleInspectionItemResultDto
                            {
                                InspectionId = _createdInspection.Id,
                                ItemId = item.Id,
                                Conclusion = item.Conclusion,
                                Comment = item.Comment,
                            });

                            item.IsSent = updateResponse?.IsSuccessStatusCode ?? false;

                            // Photos go up one per request as base64. Paths that succeeded are
                            // remembered, so later passes skip them. A file that cannot be read
                            // throws and ends this card's remaining uploads.
                            foreach (var imagePath in item.Images)
                            {
                                if (item.UploadedImages.Contains(imagePath))
                                    continue;

                                var base64 = Convert.ToBase64String(ReadAllBytes(imagePath).ToArray());
                                var result = await _apiManager.UploadInspectionItemAttachments(new VehicleInspectionItemResultAttachmentsDto(_createdInspection.Id, item.Id, [base64]));

                                if (result.IsSuccessStatusCode)
                                    item.UploadedImages.Add(imagePath);
                            }
                        }
                    }).SafeFireAndForget();
                }
                else if (currentItem is ChecklistAdministrationItem)
                {
                    Action();
                }

                // This progress refresh is queued as soon as the upload starts, so results still
                // in flight are counted by a later UpdateProgress.
                MainThread.BeginInvokeOnMainThread(() => {
                    UpdateProgress();
                });
            });

            void Action()
            {
                // A NextQuestion that matches a card Id jumps straight there. Otherwise the
                // carousel moves to the following index.
                if (currentItem.NextQuestion != null)
                {
                    if (currentItem.NextQuestion != null)
                    {
                        var nextItem = ChecklistItems.FirstOrDefault((x) => x.Id == currentItem.NextQuestion);
                        if (nextItem != null)
                        {
                            MainThread.BeginInvokeOnMainThread(() => OnScrollTo(ChecklistItems.IndexOf(nextItem)));

                            return;
                        }
                    }
                }

                var currentIndex = ChecklistItems.IndexOf(currentItem);
                if (currentIndex < ChecklistItems.Count - 1)
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        OnScrollTo(currentIndex + 1);
                        // When the next card is the last one, it is the sign card. For example,
                        // with 5 cards, leaving index 3 scrolls to 4, and 5 == 3 + 2 sets
                        // IsOnSignSendPage.
                        if (ChecklistItems.Count == currentIndex + 2)
                        {
                            IsOnSignSendPage = true;
                        }
                    });
                }
            }
        }

        private bool _isTrailerAdded;
        public bool IsTrailerAdded
        {
            get => _isTrailerAdded;
            set
            {
                if (_isTrailerAdded == value)
                    return;

                _isTrailerAdded = value;
                RaisePropertyChanged(nameof(StartCommand));
                // The preference is written only while the trailer switch is visible, so a forced
                // reset to false does not overwrite the saved choice.
                OnIsTrailerAddedChanged();
                RaisePropertyChanged();
            }
        }

        public void OnIsTrailerAddedChanged()
        {
            if (this.ShowExtraTrailerLicencePlateSwitch)
                _userPreferences.IsTrailerAdded = IsTrailerAdded;
        }

        private bool _showExtraTrailerLicencePlateSwitch;
        public bool ShowExtraTrailerLicencePlateSwitch
        {
            get => _showExtraTrailerLicencePlateSwitch;
            set
            {
                if (_showExtraTrailerLicencePlateSwitch == value)
                    return;

                _showExtraTrailerLicencePlateSwitch = value;
                OnShowExtraTrailerLicencePlateSwitchChanged();
                RaisePropertyChanged();
            }
        }

        public void OnShowExtraTrailerLicencePlateSwitchChanged()
        {
            // Hiding the switch turns the trailer off. Because the switch is already hidden when
            // IsTrailerAdded changes, the saved preference keeps its value for the next heavy
            // vehicle.
            if (!ShowExtraTrailerLicencePlateSwitch)
                IsTrailerAdded = false;
        }

        private int _selectedInspectionSheetIndex;
        public int SelectedInspectionSheetIndex
        {
            get => _selectedInspectionSheetIndex;
            set
            {
                if (_selectedInspectionSheetIndex == value)
                    return;
                _selectedInspectionSheetIndex = value;
                OnSelectedInspectionSheetIndexChanged();
                RaisePropertyChanged();
            }
        }

        public void OnSelectedInspectionSheetIndexChanged()
        {
            // The index must be below AvailableInspectionSheets.Count. Negative values such as
            // IndexOf misses leave the selection alone. The equality guard stops the round trip
            // with SelectedInspectionSheet_Changed once the index is unchanged.
            if (SelectedInspectionSheetIndex >= 0)
                _administrationItem.SelectedInspectionSheet = _administrationItem.AvailableInspectionSheets[SelectedInspectionSheetIndex];
        }

        ICommand _passCommand;
        public ICommand? PassCommand => _passCommand ?? (_passCommand = new Command<VehicleInspectionCommentItem>(ExecutePassCommand));

        /// <summary>
        /// Validation marks the card's errors first, and ScrollToNextItem then decides from those
        /// results whether to move on.
        /// </summary>
        private void ExecutePassCommand(VehicleInspectionCommentItem item)
        {
            if (item != null)
            {
                item.Validate();
                ScrollToNextItem(item);
            }
        }

        ICommand _forwardCommand;
        public ICommand ForwardCommand => _forwardCommand ?? (_forwardCommand = new Command<VehicleInspectionCommentItem>(ExecuteForwardCommand));

        /// <summary>
        /// Behaves like the pass command: validate the card, then advance or highlight errors.
        /// </summary>
        private void ExecuteForwardCommand(VehicleInspectionCommentItem item)
        {
            if (item != null)
            {
                item.Validate();
                ScrollToNextItem(item);
            }
        }

        ICommand _backwardCommand;
        public ICommand BackwardCommand => _backwardCommand ?? (_backwardCommand = new Command<VehicleInspectionCommentItem>(ExecuteBackwardCommand, CanExecuteBackwardCommand));

        private bool CanExecuteBackwardCommand(VehicleInspectionCommentItem item)
        {
            // Backward is disabled on the first item card, index 1, so the user cannot return to
            // the administration card once the inspection has started.
            return ChecklistItems.IndexOf(item) != 1;
        }

        private void ExecuteBackwardCommand(VehicleInspectionCommentItem item)
        {
            if (item != null)
            {

                MainThread.BeginInvokeOnMainThread(() =>
                {
                    // Stepping back from index 0 produces -1, which OnScrollTo ignores.
                    OnScrollTo(ChecklistItems.IndexOf(item) - 1);
                });
                UpdateProgress();

                // Any backward step leaves the sign page.
                IsOnSignSendPage = false;
            }
        }

        ICommand _showHintCommand;
        public ICommand ShowHintCommand => _showHintCommand ?? (_showHintCommand = new AsyncCommand<VehicleInspectionCommentItem>(ExecuteShowHintCommand));

        private async Task ExecuteShowHintCommand(VehicleInspectionCommentItem item)
        {
            // A null item shows a dialog with a null message.
            await _dialogService.ShowOkDialog("", item?.Hint);
        }

        ICommand _showHistoryCommand;
        public ICommand ShowHistoryCommand => _showHistoryCommand ?? (_showHistoryCommand = new AsyncCommand(ExecuteShowHistoryCommandAsync));

        private async Task ExecuteShowHistoryCommandAsync()
        {
            // Navigates to the inspection history page.
            await this.NavigateToPage<VehicleInspectionHistoryViewModel>();
        }

        private bool _isTrailerMissingValidationError;
        public bool IsTrailerMissingValidationError
        {
            get => _isTrailerMissingValidationError;
            set
            {
                if (_isTrailerMissingValidationError == value)
                    return;

                _isTrailerMissingValidationError = value;
                // Each validation flag also re-announces StartCommand so its binding refreshes.
                RaisePropertyChanged(nameof(StartCommand));
                RaisePropertyChanged();
            }
        }

        private bool _isCustomFieldEnteredValidationError;
        public bool IsCustomFieldEnteredValidationError
        {
            get => _isCustomFieldEnteredValidationError;
            set
            {
                if (_isCustomFieldEnteredValidationError == value)
                    return;

                _isCustomFieldEnteredValidationError = value;
                RaisePropertyChanged(nameof(StartCommand));
                RaisePropertyChanged();
            }
        }

        private bool _isEngineTotalHoursOfOperationFieldEnteredValidationError;
        public bool IsEngineTotalHoursOfOperationFieldEnteredValidationError
        {
            get => _isEngineTotalHoursOfOperationFieldEnteredValidationError;
            set
            {
                if (_isEngineTotalHoursOfOperationFieldEnteredValidationError == value)
                    return;

                _isEngineTotalHoursOfOperationFieldEnteredValidationError = value;
                RaisePropertyChanged(nameof(StartCommand));
                RaisePropertyChanged();
            }
        }

        private bool _isMileageEnteredValidationError;
        public bool IsMileageEnteredValidationError
        {
            get => _isMileageEnteredValidationError;
            set
            {
                if (_isMileageEnteredValidationError == value)
                    return;

                _isMileageEnteredValidationError = value;
                RaisePropertyChanged(nameof(StartCommand));
                RaisePropertyChanged();
            }
        }

        private bool _isSendButtonEnabled;
        public bool IsSendButtonEnabled
        {
            get => _isSendButtonEnabled;
            set
            {
                if (_isSendButtonEnabled == value)
                    return;
                _isSendButtonEnabled = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The signature starts blank, so Clear and Send are disabled until SignatureCompleted
        /// runs.
        /// </summary>
        private bool _isSignatureBlank = true;
        public bool IsSignatureBlank
        {
            get => _isSignatureBlank;
            set
            {
                if (_isSignatureBlank == value)
                    return;

                _isSignatureBlank = value;
                RaisePropertyChanged(nameof(ClearSignatureCommand));
                RaisePropertyChanged(nameof(SendInspectionCommand));
                RaisePropertyChanged(nameof(SignatureCompletedCommand));
                OnIsSignatureBlankChanged();
                RaisePropertyChanged();
            }
        }

        public void OnIsSignatureBlankChanged()
        {
            ClearSignatureCommand.NotifyCanExecuteChanged();
        }

        private ObservableCollection<IDrawingLine> _signatureLines = new ObservableCollection<IDrawingLine>();
        public ObservableCollection<IDrawingLine> SignatureLines
        {
            get => _signatureLines;
            set
            {
                if (Equals(_signatureLines, value))
                    return;

                // Null assignments are ignored, so SignatureLines is never null and ClearSignature
                // can call Clear on it safely.
                if (value != null)
                {
                    _signatureLines = value;
                    RaisePropertyChanged(nameof(ClearSignatureCommand));
                    RaisePropertyChanged();
                }
            }
        }

        private bool _isOnSignSendPage;
        public bool IsOnSignSendPage
        {
            get => _isOnSignSendPage;
            set
            {
                if (_isOnSignSendPage == value)
                    return;

                _isOnSignSendPage = value;
                RaisePropertyChanged();
            }
        }

        [RelayCommand(CanExecute = nameof(CanClearSignature))]
        private void ClearSignature()
        {
            // Clearing the lines and flagging blank disables both Clear and Send again.
            SignatureLines.Clear();
            IsSignatureBlank = true;
            SendInspectionCommand?.NotifyCanExecuteChanged();
        }

        private bool CanClearSignature()
        {
            return !IsSignatureBlank;
        }

        [RelayCommand]
        private void SignatureCompleted()
        {
            // Marks a signature as present, which enables Clear and Send.
            IsSignatureBlank = false;
            SendInspectionCommand?.NotifyCanExecuteChanged();
        }

        [RelayCommand(CanExecute = nameof(CanSendInspection))]
        private async Task SendInspection(ChecklistSignSendItem obj)
        {
            // With no lines nothing is sent, and the signature state is left alone.
            if (SignatureLines.Count > 0)
            {
                // Lines are forced to black so the signature shows on the white background of the
                // rendered image.
                foreach (var line in SignatureLines)
                    line.LineColor = Colors.Black;

                // The signature is rendered to a 512×512 image on a white brush.
                using (var stream = await DrawingView.GetImageStream(SignatureLines, new Size(512, 512), Brush.White))
                {
                    byte[] signatureBytes = null;
                    if (DeviceInfo.Current.Platform == DevicePlatform.Android)
                    {
                        // On Android, the stream is decoded and re-encoded as PNG at quality 1.
                        // The cast expects the re-encoded stream to be a MemoryStream so ToArray
                        // can be used.
                        signatureBytes = (PlatformImage.FromStream(stream, ImageFormat.Png).AsStream(ImageFormat.Png, 1f) as MemoryStream).ToArray();
                    }
                    else
                    {
                        // Other platforms use the stream directly when it is already a
                        // MemoryStream, and copy it into one otherwise.
                        var memoryStream = stream as MemoryStream;
                        if (memoryStream == null)
                        {
                            memoryStream = new MemoryStream();
                            stream.CopyTo(memoryStream);
                        }
                        signatureBytes = memoryStream.ToArray();
                    }

                    await SendWithSignature(Convert.ToBase64String(signatureBytes) ?? "");
                }

                // The pad is cleared once the send call returns, whether or not the server
                // accepted it.
                ClearSignature();
            }
        }

        private bool CanSendInspection()
        {
            // Sending needs a signature and no other work in progress.
            return !IsSignatureBlank && !IsBusy;
        }

        public async Task SendWithSignature(string signature)
        {
            SetBusy(true);
            try
            {
                var response = await _apiManager.SendInspectionSignature(_createdInspection.Id, new UpdatedVehicleInspectionSignatureDto(signature));
                // Only a 200 response counts as success. Any other status leaves the inspection as
                // it is and shows no message.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    await _dialogService.ShowOkDialog("", AppResources.InspectionSentSuccessfully);
                    ResetInspection();
                }
            }
            catch (Exception)
            {
                // On an exception the user may retry. Each retry recurses with its own busy and
                // finally steps, and cancelling ends the attempts.
                if (await _dialogService.ShowOkCancelDialog("", AppResources.SendingChecklistFailed))
                    await SendWithSignature(signature);
            }
            finally
            {
                SetBusy(false);
            }
        }


        private void ValidateStartInspection(ChecklistAdministrationItem administrationItem)
        {
            if (administrationItem == null)
                return;

            // A trailer is required only while the trailer toggle is on.
            IsTrailerMissingValidationError = IsTrailerAdded && administrationItem.SelectedTrailer == null;

            // When the sheet enables mileage, a missing or zero value is an error.
            IsMileageEnteredValidationError = (administrationItem.SelectedInspectionSheet?.EnableMileageField ?? false) &&
                (!administrationItem.Mileage.HasValue || administrationItem.Mileage == 0);

            // The custom field only needs a value, and zero is accepted.
            IsCustomFieldEnteredValidationError = (administrationItem.SelectedInspectionSheet?.EnableCustomField ?? false) && !administrationItem.CustomFieldValue.HasValue;

            // Engine hours must be present, non-zero, have at most 2 decimals and at most 7
            // characters in the integer part. For example, 1234.567 fails the rounding test, and
            // 12345678.5 fails the length test with 8 digits. A minus sign counts toward the
            // length.
            IsEngineTotalHoursOfOperationFieldEnteredValidationError = (administrationItem.SelectedInspectionSheet?.EnableEngineTotalHoursOfOperationField ?? false) &&
                                                                       (!administrationItem.EngineTotalHoursValue.HasValue || administrationItem.EngineTotalHoursValue == 0 || decimal.Round(administrationItem.EngineTotalHoursValue.Value, 2) != administrationItem.EngineTotalHoursValue || Math.Truncate(administrationItem.EngineTotalHoursValue.Value).ToString().Length > 7);
        }

        bool CanStart(ChecklistAdministrationItem item)
        {
            // The command parameter is ignored. Everything is read from _administrationItem, and
            // Start is allowed only while the administration card is the sole card and nothing is
            // busy.
            if (
                _administrationItem != null &&
                _administrationItem?.SelectedInspectionSheet != null &&
                _administrationItem?.SelectedAdministration != null &&
                _administrationItem?.SelectedInspectionSheet != null &&
                !IsMileageEnteredValidationError &&
                !IsCustomFieldEnteredValidationError &&
                !IsEngineTotalHoursOfOperationFieldEnteredValidationError &&
                !IsTrailerMissingValidationError &&
                ChecklistItems?.Count == 1)
            {
                return !IsBusy;
            }
            else
            {
                return false;
            }
        }

        ICommand _takePictureCommand;
        public ICommand TakePictureCommand => _takePictureCommand ?? (_takePictureCommand = new AsyncCommand<VehicleInspectionCommentItem>(ExecuteTakePictureCommand));
        private async Task ExecuteTakePictureCommand(VehicleInspectionCommentItem item)
        {
            await CrossMedia.Current.Initialize();
            if (DeviceInfo.Current.Platform == DevicePlatform.iOS)
            {
                // Camera permission is asked explicitly only on iOS. Other platforms rely on the
                // media plugin's own handling.
                if (!await _sessionService.RequestPermission(PermissionType.Camera))
                    return;
            }

            if (CrossMedia.Current.IsTakePhotoSupported)
            {
                MediaFile file = null;
                try
                {
                    // Photos are limited to 1400 px on the longest side at quality 92. A
                    // permission refusal is swallowed and adds nothing.
                    file = await CrossMedia.Current.TakePhotoAsync(
                        new StoreCameraMediaOptions
                        {
                            CompressionQuality = 92,
                            PhotoSize = PhotoSize.MaxWidthHeight,
                            MaxWidthHeight = 1400
                        });
                }
                catch (MediaPermissionException)
                {
                }


                var path = file?.Path;

                // Only the file path is stored. The bytes are read at upload time, so the file
                // must still exist when the card is passed.
                if (!string.IsNullOrEmpty(path))
                    item?.Images.Add(path);
            }
        }


        ICommand _pickFromGalleryCommand;
        public ICommand PickFromGalleryCommand => _pickFromGalleryCommand ?? (_pickFromGalleryCommand = new AsyncCommand<VehicleInspectionCommentItem>(ExecutePickFromGalleryCommand));
        private async Task ExecutePickFromGalleryCommand(VehicleInspectionCommentItem item)
        {
            await CrossMedia.Current.Initialize();
            if (DeviceInfo.Current.Platform == DevicePlatform.iOS)
            {
                if (!await _sessionService.RequestPermission(PermissionType.Photos))
                    return;
            }

            if (CrossMedia.Current.IsPickPhotoSupported)
            {
                // Up to 5 photos can be picked at once, with the same size and quality limits as
                // the camera.
                var clipFiles = await CrossMedia.Current.PickPhotosAsync(
                   new PickMediaOptions
                   {
                       CompressionQuality = 92,
                       PhotoSize = PhotoSize.MaxWidthHeight,
                       ModalPresentationStyle = MediaPickerModalPresentationStyle.OverFullScreen,
                       MaxWidthHeight = 1400,
                   },
                   new MultiPickerOptions
                   {
                       BarStyle = MultiPickerBarStyle.Default,
                       MaximumImagesCount = 5
                   });

                if (clipFiles != null)
                {
                    foreach (var filePath in clipFiles.Select(x => x.Path).ToArray())
                    {
                        // Each picked path is added in order. With a null item, the picks are
                        // discarded.
                        item?.Images.Add(filePath);
                    }
                }
            }
        }

        public MemoryStream ReadAllBytes(string fileName) {
            // The file is copied into memory in 2 KB chunks, and the caller gets the stream. Its
            // position is left at the end, which ToArray ignores.
            MemoryStream ms = new MemoryStream();
            using (FileStream stream = File.OpenRead(fileName))
            {
                byte[] buffer = new byte[2048];
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
            }

            return ms;
        }

        AsyncCommand _resetInspectionCommand;
        public AsyncCommand ResetInspectionCommand => _resetInspectionCommand ?? (_resetInspectionCommand = new AsyncCommand(ExecuteResetInspectionCommand));
        private async Task ExecuteResetInspectionCommand()
        {
            // Resetting discards all answered cards, so the user confirms first.
            if (await _dialogService.ShowOkCancelDialog(AppResources.DiscardChanges, AppResources.ResetPage))
                ResetInspection();
        }

        private void ResetInspection()
        {
            // The view-facing steps run on the main thread. ResetMileageAndEngineHours reloads the
            // readings for the still-selected vehicle.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                IsOnSignSendPage = false;
                ClearSignature();
                OnScrollTo(0);
                ResetMileageAndEngineHours();
            });
            // Only the administration card is kept. The new collection is hooked by the
            // ChecklistItems setter, and a later Start builds fresh item cards.
            ChecklistItems = new ObservableRangeCollection<VehicleInspectionCommentItem>(ChecklistItems.Take(1));

            // With a single card, progress falls back to 0.
            UpdateProgress();

            StartCommand?.NotifyCanExecuteChanged();
        }

        bool _isCreateAdministrationDialogOpen = false;
        [RelayCommand(CanExecute = nameof(CanExecuteCreateAdministration))]
        public void CreateAdministration()
        {
            // The flag stops a second popup while one is open. It clears when the dialog closes,
            // before the server call finishes.
            if (_isCreateAdministrationDialogOpen)
                return;

            _isCreateAdministrationDialogOpen = true;
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                var result = await _dialogService.ShowPopupAsync<CreateAdministrationDialogViewModel>(vm => {
                    vm.Title = AppResources.AddNewAdministration;
                });

                if (result is Administration administrationResult)
                {
                    // The vehicle is created on the server in the background. Only a non-null
                    // result is added to the list and selected on the main thread.
                    Task.Run(async () =>
                    {
                        var administrationDto = await _apiManager.CreateVehicleWithoutDevice(administrationResult);
                        if (administrationDto != null)
                        {
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                AdministrationCollection.Add(administrationDto);
                                _administrationItem.SelectedAdministration = administrationDto;
                            });
                        }
                    }).SafeFireAndForget();
                }
                _isCreateAdministrationDialogOpen = false;
            });
        }

        /// <summary>
        /// Bound to the authorisation result obtained in the constructor.
        /// </summary>
        bool CanExecuteCreateAdministration() => CanCreateAdministration;

        private bool _canCreateAdministration = false;
        public bool CanCreateAdministration
        {
            get => _canCreateAdministration;
            set
            {
                if (_canCreateAdministration == value)
                    return;
                _canCreateAdministration = value;
                RaisePropertyChanged(nameof(CreateAdministrationCommand));
                OnCanCreateAdministrationChanged();
                RaisePropertyChanged();
            }
        }

        public void OnCanCreateAdministrationChanged()
        {
            // Re-queries the generated create command once the authorisation result arrives.
            CreateAdministrationCommand.NotifyCanExecuteChanged();
        }

        private bool _isSearchingOnAdministration;
        public bool IsSearchingOnAdministration
        {
            // True while the vehicle list is being searched and false for the trailer list.
            get => _isSearchingOnAdministration;
            set
            {
                if (_isSearchingOnAdministration == value)
                    return;
                _isSearchingOnAdministration = value;
                RaisePropertyChanged();
            }
        }

        private Command _focusedAdministrationSearchCommand;
        public Command FocusedAdministrationSearchCommand => _focusedAdministrationSearchCommand ?? (_focusedAdministrationSearchCommand = new Command<object>(ExecuteFocusedAdministrationSearchCommand));

        private Administration? _previousSelectedAdministration = null;

        bool _isAdministrationSelectionDialogOpen = false;
        private void ExecuteFocusedAdministrationSearchCommand(object isSearchOnAdministration)
        {
            if (_isAdministrationSelectionDialogOpen)
                return;

            // As with creation, the flag blocks overlapping selection popups.
            _isAdministrationSelectionDialogOpen = true;

            var checklistAdministrationItem = ChecklistItems[0] as ChecklistAdministrationItem;
            IsSearchingOnAdministration = true;
            AdministrationSearchItems.Clear();
            // The vehicle picker lists everything except assets and trailers, rebuilt from
            // AdministrationCollection each time.
            AdministrationSearchItems.AddRange(AdministrationCollection.Where(x => x.Type != AdministrationType.Asset && x.Type != AdministrationType.Trailer), NotifyCollectionChangedAction.Add);

            _previousSelectedAdministration = checklistAdministrationItem?.SelectedAdministration;

            MainThread.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    var result = await _dialogService.ShowPopupAsync<SelectionListDialogViewModel>(vm => {
                        vm.SetListItems(AdministrationSearchItems.ToList<IListItem>());
                        vm.Title = AppResources.SelectAdministration;
                    });
                    
                    if (result is IListItem administrationListItem)
                    {
                        // The pick is matched back by Id, so when several entries share an Id, the
                        // first one in the list is chosen.
                        var selectedAdministration = AdministrationSearchItems.FirstOrDefault((x) => x.Id == administrationListItem.Id);
                        if (selectedAdministration != null &&
                            ChecklistItems[0] is ChecklistAdministrationItem)
                            SetAdministration(selectedAdministration);
                    }
                    _isAdministrationSelectionDialogOpen = false;
                } catch (Exception)
                {
                }
            });
        }

        private bool _isTrailerSearchDialogOpen = false;

        private Command _focusedTrailerSearchCommand;
        public Command FocusedTrailerSearchCommand => _focusedTrailerSearchCommand ?? (_focusedTrailerSearchCommand = new Command(ExecuteFocusedTrailerSearchCommand));

        private void ExecuteFocusedTrailerSearchCommand(object isSearchOnAdministration)
        {
            if (_isTrailerSearchDialogOpen)
                return;

            _isTrailerSearchDialogOpen = true;

            var checklistAdministrationItem = ChecklistItems[0] as ChecklistAdministrationItem;

            IsSearchingOnAdministration = false;

            AdministrationSearchItems.Clear();
            // The trailer picker lists only Trailer entries, from the cache and from the server.
            AdministrationSearchItems.AddRange(AdministrationCollection.Where((x) => x.Type == AdministrationType.Trailer), NotifyCollectionChangedAction.Add);

            _previousSelectedAdministration = checklistAdministrationItem?.SelectedTrailer;

            MainThread.BeginInvokeOnMainThread(async () =>
            {
                var result = await _dialogService.ShowPopupAsync<SelectionListDialogViewModel>(vm => {
                    vm.SetListItems(AdministrationSearchItems.ToList<IListItem>());
                    vm.Title = AppResources.SelectAdministration;
                });
                var administrationListItem = result as IListItem;
                if (administrationListItem != null)
                {
                    // Trailers are matched by Id in the same way, with the first entry winning on
                    // shared Ids.
                    var selectedAdministration = AdministrationSearchItems.FirstOrDefault((x) => x.Id == administrationListItem.Id);
                    if (selectedAdministration != null &&
                        ChecklistItems[0] is ChecklistAdministrationItem)
                        SetTrailer(selectedAdministration);
                }
                _isTrailerSearchDialogOpen = false;

            });
        }

        /// <summary>
        /// Defaults to HeavyVehicle, with the usual equality guard before notifying.
        /// </summary>
        private AdministrationType _selectedVehicleType = AdministrationType.HeavyVehicle;
        public AdministrationType SelectedVehicleType
        {
            get => _selectedVehicleType;
            set
            {
                if (_selectedVehicleType == value)
                    return;

                _selectedVehicleType = value;

                RaisePropertyChanged();
            }
        }

        private ImageSource _passIcon;
        public ImageSource PassIcon
        {
            get => _passIcon;
            set
            {
                if (Equals(_passIcon, value))
                    return;

                _passIcon = value;
                RaisePropertyChanged();
            }
        }

        private void SetAdministration(Administration administration)
        {
            if (administration == null)
                return;

            if (ChecklistItems[0] is ChecklistAdministrationItem checklistAdministrationItem)
            {
                checklistAdministrationItem.SelectedAdministration = administration;
                // The saved value is the Title, which the substring lookups in InitializeAsync
                // match against on the next start.
                _userPreferences.InspectionSelectedAdministrationLicensePlate = administration.Title.ToString();
            }
        }

        private void SetTrailer(Administration administration)
        {
            if (administration == null)
                return;

            if (ChecklistItems[0] is ChecklistAdministrationItem checklistAdministrationItem)
            {
                checklistAdministrationItem.SelectedTrailer = administration;
                // The trailer Title is saved so it can be restored by substring match in
                // InitializeAsync.
                _userPreferences.InspectionSelectedTrailerLicensePlate = administration.Title.ToString();
            }
        }

        /// <summary>
        /// Holds cached entries, server entries without assets, and vehicles created here. Both
        /// pickers filter from it.
        /// </summary>
        private ObservableRangeCollection<Administration> _administrationCollection = new ObservableRangeCollection<Administration>();
        public ObservableRangeCollection<Administration> AdministrationCollection
        {
            get => _administrationCollection;
            set
            {
                if (Equals(_administrationCollection, value))
                    return;

                _administrationCollection = value;
                RaisePropertyChanged(nameof(FocusedAdministrationSearchCommand));
                RaisePropertyChanged(nameof(FocusedTrailerSearchCommand));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Reused by both pickers and refilled each time one opens.
        /// </summary>
        private ObservableRangeCollection<Administration> _administrationSearchItems = new ObservableRangeCollection<Administration>();
        public ObservableRangeCollection<Administration> AdministrationSearchItems
        {
            get => _administrationSearchItems;
            set
            {
                if (Equals(_administrationSearchItems, value))
                    return;

                _administrationSearchItems = value;
                RaisePropertyChanged(nameof(FocusedAdministrationSearchCommand));
                RaisePropertyChanged(nameof(FocusedTrailerSearchCommand));
                RaisePropertyChanged();
            }
        }

        public void SelectedAdministrationUpdated(object sender, Administration administration)
        {
            // The trailer switch is offered only for heavy vehicles. Turning it off also clears
            // the trailer toggle through OnShowExtraTrailerLicencePlateSwitchChanged.
            if (administration.Type == AdministrationType.HeavyVehicle)
            {
                ShowExtraTrailerLicencePlateSwitch = true;
            }
            else
            {
                ShowExtraTrailerLicencePlateSwitch = false;
            }

            FocusedAdministrationSearchCommand.ChangeCanExecute();
            _userPreferences.InspectionSelectedAdministrationLicensePlate = administration.Title.ToString();

            var item = ChecklistItems[0] as ChecklistAdministrationItem;
            if (item != null)
            {
                // The sheet choice is re-resolved for the new vehicle: the saved sheet if
                // applicable, else the first applicable one, else none.
                var sheet = item.AvailableInspectionSheets.FirstOrDefault((x) => x.Id == _userPreferences.SelectedInspectionSheetId)
                    ??
                    item.AvailableInspectionSheets.FirstOrDefault()
                    ;

                if (sheet == null)
                    item.ResetSelectedInspectionSheet();
                else
                    item.SelectedInspectionSheet = sheet;

                // Readings are fetched only for vehicles that came from the server, not for
                // entries rebuilt from the cache.
                if (item.SelectedAdministration != null && !item.SelectedAdministration.IsNew)
                {
                    ResetMileageAndEngineHours();
                }
            }

        }

        private void ResetMileageAndEngineHours()
        {
            var item = ChecklistItems[0];
            if (item is ChecklistAdministrationItem administrationItem)
            {
                // The vehicle is captured now, so a later selection change can be detected before
                // the readings are applied.
                var administration = administrationItem.SelectedAdministration;
                Task.Run(async () =>
                {
                    try
                    {
                        // A null selection throws on Id here and is swallowed below, as is any
                        // failed call, and the readings stay unchanged.
                        var result = await _apiManager.GetEquipment(administration.Id, 1);
                        // Set at once on the main thread, and only while the vehicle is still the chosen one.
                        if (result != null)
                        {
                            await MainThread.InvokeOnMainThreadAsync(() =>
                            {
                                if (administrationItem.SelectedAdministration?.Id != administration.Id)
                                    return;
                                // The odometer value is passed to the km setter, and the custom
                                // field is cleared so it must be entered again for this vehicle.
                                administrationItem.SetMileageAsKm(result.Odometer);
                                administrationItem.EngineTotalHoursValue = result.EngineTotalHoursOfOperation;

                                administrationItem.CustomFieldValue = null;
                            });
                        }
                    }
                    catch (Exception)
                    {
                    }
                }).SafeFireAndForget();
            }
        }
    }
}
