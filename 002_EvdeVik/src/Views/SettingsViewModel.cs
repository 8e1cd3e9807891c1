using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Windows.Input;
#if ANDROID
using AndroidX.AppCompat.App;
#endif
using AsyncAwaitBestPractices;
using AsyncAwaitBestPractices.MVVM;
using CommunityToolkit.Mvvm.Input;
using EvdeVik.ApiService;
using EvdeVik.ApiService.Dto;
using EvdeVik.Enums;
using EvdeVik.Helpers;
using EvdeVik.Helpers.Extensions;
using EvdeVik.Models;
using EvdeVik.Resx;
using EvdeVik.Services;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using MetroLog.Maui;
using System.Collections.Concurrent;

namespace EvdeVik.Views;
public partial class SettingsViewModel : BaseViewModel
{
    public event EventHandler<bool> HideMapSettingsSection;

    private readonly IUserPreferences _userPreferences;
    private readonly ISessionService _sessionService;
    private readonly IDialogService _dialogService;
    private readonly IApiManager _apiManager;
    private readonly ISignalsSubscribeService _signalSubscribeService;
    private readonly IAuthorizationService _authorizationManager;
    private readonly ISettingsService _settingsService;
    private readonly INavigationService _navigationService;
    private readonly ILogger<SettingsViewModel> _loggingService;

    private List<KeyValuePair<long, long>> _defaultAdministrationsPerUserCollection = new ();

    private LogController _logController;
    private bool _showMapSettings;
    private ObservableRangeCollection<SignalProgressData> _signals = new();
    private List<string> _measurementItems;
    private List<string> _numberItems = new() { "10.000,00", "10,000.00", "10 000,00", "10 000.00", "10000,00", "10000.00" };
    private List<string> _dateItems;
    private ObservableRangeCollection<EquipmentDTO> _equipmentItems = new ();
    private ObservableRangeCollection<string> _themes = new();

    public SettingsViewModel(
        IUserPreferences userPreferences,
        ISettingsService settingsService,
        ISessionService sessionService,
        IDialogService dialogService,
        IApiManager apiManager,
        ISignalsSubscribeService signalsSubscribeService,
        IAuthorizationService authorizationService,
        INavigationService navigationService,
        ILogger<SettingsViewModel> loggingService)
    {
        _userPreferences = userPreferences;
        _sessionService = sessionService;
        _dialogService = dialogService;
        _apiManager = apiManager;
        _signalSubscribeService = signalsSubscribeService;
        _authorizationManager = authorizationService;
        _settingsService = settingsService;
        _sessionService.LoggingOut += _sessionService_LoggingOut;
        _navigationService = navigationService;
        _loggingService = loggingService;

        Themes.Add(AppResources.SystemDefault);
        Themes.Add(AppResources.Dark);
        Themes.Add(AppResources.Light);

        ApiItems.Clear();
        ApiItems.AddRange(_settingsService.TestApiUrls, NotifyCollectionChangedAction.Add);

        List<string> apiUrls = _userPreferences.BaseApiUrls.Split(',').ToList();
        apiUrls.RemoveAll(s => string.IsNullOrWhiteSpace(s));
        ApiItems.AddRange(apiUrls, NotifyCollectionChangedAction.Add);

        SelectedApiItem = ApiItems[_userPreferences.SelectedApiIndex];
    }

    private void _sessionService_LoggingOut(object sender, EventArgs e)
    {
        Signals.Clear();
        SelectedSignalIndex = 0;
        SelectedAdministrationSignalId = 0;
        SelectedAdministrationIndex = 0;
        EquipmentItems.Clear();
        IsInitialized = false;
    }

    public override async Task InitializeAsync()
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            MeasurementItems = _userPreferences.MeasurementItems;
            DateItems = _userPreferences.DateFormats;

            EquipmentItems.Clear();
            EquipmentItems.Add(new EquipmentDTO { Id = 0, EquipmentHeader = new EquipmentHeaderDTO { SerialNumber = AppResources.None } });

            Signals.Clear();
            Signals.Add(new SignalProgressData(new SignalDefinitionDto { Id = 0, DisplayName = AppResources.None }, _sessionService.CurrentUser?.MeasurementSystem ?? SystemOfMeasurement.Metric));

            _contactOptions = new Dictionary<string, int>
            {
                { AppResources.Email, 0 },
                { AppResources.Telephone, 1 },
                { AppResources.LinkedIn, 2 },
                { AppResources.Facebook, 3 },
                { AppResources.Website, 4 },
            };
        });

        HideMapSettingsSection?.Invoke(this, true);
        IsAdministrationAvailable = await _authorizationManager.AuthorizeView(AuthorizationViewRight.Administrations);
        HideMapSettingsSection?.Invoke(this, !IsAdministrationAvailable);

        await LoadEquipmentItems();

        var signals = await _signalSubscribeService.GetSignalDefinitions();
        if (signals != null)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                Signals.AddRange(signals, NotifyCollectionChangedAction.Add);
                RaisePropertyChanged(nameof(SelectedSignalIndex));
                RaisePropertyChanged(nameof(SelectedAdministrationSignalId));
            });
        }
    }

    public bool ShowMapSettings
    {
        get
        {
            return _showMapSettings;
        }
        set
        {
            if (_showMapSettings == value) return;
            _showMapSettings = value;
            RaisePropertyChanged(nameof(ShowMapSettings));
        }
    }

    public ObservableRangeCollection<SignalProgressData> Signals
    {
        get
        {
            return _signals;
        }
        private set
        {
            if (Equals(_signals, value)) return;
            _signals = value;
            RaisePropertyChanged(nameof(SelectedSignalIndex));
            RaisePropertyChanged(nameof(SelectedAdministrationSignalId));
            RaisePropertyChanged(nameof(Signals));
        }
    }

    public List<string> MeasurementItems
    {
        get
        {
            return _measurementItems;
        }
        private set
        {
            if (Equals(_measurementItems, value)) return;
            _measurementItems = value;
            RaisePropertyChanged(nameof(MeasurementItems));
        }
    }

    public List<string> NumberItems
    {
        get
        {
            return _numberItems;
        }
        private set
        {
            if (Equals(_numberItems, value)) return;
            _numberItems = value;
            RaisePropertyChanged(nameof(NumberItems));
        }
    }

    public List<string> DateItems
    {
        get
        {
            return _dateItems;
        }
        private set
        {
            if (Equals(_dateItems, value)) return;
            _dateItems = value;
            RaisePropertyChanged(nameof(DateItems));
        }
    }


    public ObservableRangeCollection<EquipmentDTO> EquipmentItems
    {
        get
        {
            return _equipmentItems;
        }
        private set
        {
            if (Equals(_equipmentItems, value)) return;
            _equipmentItems = value;
            RaisePropertyChanged(nameof(EquipmentItems));
        }
    }

    public ObservableRangeCollection<string> Themes
    {
        get
        {
            return _themes;
        }
        set
        {
            if (Equals(_themes, value)) return;
            _themes = value;
            RaisePropertyChanged(nameof(SelectedTheme));
            RaisePropertyChanged(nameof(Themes));
        }
    }

    public string SelectedTheme
    {
        get { return Themes[_userPreferences.SelectedThemeIndex]; }
        set
        {
            if (string.Equals(SelectedTheme, value)) return;
            var selectedThemeIndex = Themes.IndexOf(value);
            if (selectedThemeIndex >= 0)
            {
                _userPreferences.SelectedThemeIndex = selectedThemeIndex;
                if (selectedThemeIndex == 0)
                    Application.Current.UserAppTheme = AppTheme.Unspecified;
                else if (selectedThemeIndex == 1)
                    Application.Current.UserAppTheme = AppTheme.Dark;
                else
                    Application.Current.UserAppTheme = AppTheme.Light;
            }

            if (Application.Current != null)
            {
#if ANDROID
                switch (Application.Current.UserAppTheme)
                {
                    case AppTheme.Dark:
                        AppCompatDelegate.DefaultNightMode = AppCompatDelegate.ModeNightYes;
                        break;
                    case AppTheme.Light:
                        AppCompatDelegate.DefaultNightMode = AppCompatDelegate.ModeNightNo;
                        break;
                    default:
                        AppCompatDelegate.DefaultNightMode = AppCompatDelegate.ModeNightFollowSystem;
                        break;
                }
#endif

                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await CoreMethods.PopPageModel(false, true);
                });
            }

            RaisePropertyChanged(nameof(SelectedTheme));
        }
    }

    private bool _isAdministrationAvailable;

    public bool IsAdministrationAvailable
    {
        get { return _isAdministrationAvailable; }
        set
        {
            if (_isAdministrationAvailable == value) return;
            _isAdministrationAvailable = value;
            RaisePropertyChanged(nameof(IsAdministrationAvailable));
        }
    }

    public async Task LoadEquipmentItems()
    {
        if (EquipmentItems.Count <= 1)
        {
            var equipmentItems = await _apiManager.GetFleet();
            MainThread.BeginInvokeOnMainThread(() =>
            {
                foreach (var equipment in equipmentItems)
                {
                    EquipmentItems.Add(equipment);
                }

                GetSelectedAdministration();
            });
        }
    }

    private string _fcmToken;

    public string FCMToken
    {
        get { return _fcmToken; }
        private set
        {
            if (string.Equals(_fcmToken, value)) return;
            _fcmToken = value;
            RaisePropertyChanged(nameof(FCMToken));
        }
    }

    public int SelectedMeasurementIndex
    {
        get => _userPreferences.SelectedMeasurementFormat;
        set
        {
            if (SelectedMeasurementIndex == value) return;
            _userPreferences.SelectedMeasurementFormat = value;
            RaisePropertyChanged(nameof(SelectedMeasurementIndex));
        }
    }

    public int SelectedNumberIndex
    {
        get => _userPreferences.SelectedNumberFormat;
        set
        {
            if (SelectedNumberIndex == value) return;
            _userPreferences.SelectedNumberFormat = value;
            RaisePropertyChanged(nameof(SelectedNumberIndex));
        }
    }

    public int SelectedDateIndex
    {
        get => _userPreferences.SelectedDateFormat;
        set
        {
            if (SelectedDateIndex == value) return;
            _userPreferences.SelectedDateFormat = value;
            RaisePropertyChanged(nameof(SelectedDateIndex));
        }
    }

    public bool ShowAdministrationAsFirstScreen
    {
        get => _userPreferences.ShowAdministrationAsFirstScreen;
        set
        {
            if (ShowAdministrationAsFirstScreen == value) return;
            _userPreferences.ShowAdministrationAsFirstScreen = value;
            RaisePropertyChanged(nameof(ShowAdministrationAsFirstScreen));
        }
    }

    public bool IsClusteringDisabled
    {
        get
        {
            return _userPreferences.IsClusteringEnabled;
        }
        set
        {
            if (IsClusteringDisabled == value) return;
            _userPreferences.IsClusteringEnabled = value;
            _ = _dialogService.ShowSnackbar(AppResources.RestartToEnable);
            RaisePropertyChanged(nameof(IsClusteringDisabled));
        }
    }

    public bool IsVehicleNumberVisible
    {
        set
        {
            if (IsVehicleNumberVisible == value) return;
            _userPreferences.IsVehicleNumberVisible = value;
            RaisePropertyChanged(nameof(IsVehicleNumberVisible));
        }
        get => _userPreferences.IsVehicleNumberVisible;
    }

    public bool ShowPinLabelsByDefault
    {
        set
        {
            if (ShowPinLabelsByDefault == value) return;
            _userPreferences.ShowPinLabelsByDefault = value;
            _ = _dialogService.ShowSnackbar(AppResources.RestartToEnable);
            RaisePropertyChanged(nameof(ShowPinLabelsByDefault));
        }

        get => _userPreferences.ShowPinLabelsByDefault;
    }
    public bool ShowPinGroupColor
    {
        set
        {
            if (ShowPinGroupColor == value) return;
            _userPreferences.ShowPinGroupColor = value;
            _ = _dialogService.ShowSnackbar(AppResources.RestartToEnable);
            RaisePropertyChanged(nameof(ShowPinGroupColor));
        }

        get => _userPreferences.ShowPinGroupColor;
    }

    public string SelectedApiItem
    {
        get
        {
            if (ApiItems.Count > _userPreferences.SelectedApiIndex)
            {
                return ApiItems[_userPreferences.SelectedApiIndex];
            }

            return string.Empty;
        }
        set
        {
            if (string.Equals(SelectedApiItem, value, StringComparison.Ordinal)) return;
            if (value != null)
            {
                _userPreferences.SelectedApiIndex = ApiItems.IndexOf(value);
                _settingsService.SetBaseServiceUrl(_userPreferences.SelectedApiIndex);
                _apiManager.Reconnect();
                RaisePropertyChanged(nameof(SelectedApiItem));
            }
        }
    }

    private string _authorizationToken;
    public string AuthorizationToken
    {
        get
        {
            return _authorizationToken;
        }
        set
        {
            if (string.Equals(_authorizationToken, value, StringComparison.Ordinal)) return;
            _authorizationToken = value;
            OnAuthorizationTokenChanged();
            RaisePropertyChanged(nameof(AuthorizationToken));
        }
    }

    public void OnAuthorizationTokenChanged()
    {
        Task.Run(async () =>
        {
            string json = JsonConvert.SerializeObject(new SessionTokenDTO() { AccessToken = AuthorizationToken, RefreshToken = string.Empty });
            await SecureStorage.SetAsync(_settingsService.ClientId, json);
        }).SafeFireAndForget();
    }

    private ObservableRangeCollection<string> _apiItems = new();

    public ObservableRangeCollection<string> ApiItems
    {
        get
        {
            return _apiItems;
        }
        set
        {
            if (Equals(_apiItems, value)) return;

            _apiItems = value;
            RaisePropertyChanged(nameof(SelectedApiItem));
            RaisePropertyChanged(nameof(ApiItems));
        }
    }

    private AsyncCommand _addApiUrlCommand;

    public AsyncCommand AddApiUrlCommand
    {
        get
        {
            return _addApiUrlCommand ?? (_addApiUrlCommand = new AsyncCommand(ExecuteAddApiUrl));
        }
    }

    public async Task ExecuteAddApiUrl()
    {
        try
        {
            // Get user-entered URL
            string apiUrl = await Application.Current.MainPage.DisplayPromptAsync("Add API url", "Fill in valid API URL");

            if (string.IsNullOrEmpty(apiUrl))
                return;

            apiUrl = apiUrl.TrimEnd('/');

            List<string> apiUrlList = _userPreferences.BaseApiUrls.Split(',').ToList();
            apiUrlList.RemoveAll(s => string.IsNullOrWhiteSpace(s));

            // Validate for duplicates
            if (apiUrlList.Contains(apiUrl) || ApiItems.Contains(apiUrl))
            {
                await Application.Current.MainPage.DisplayAlert("Duplicate", "API endpoint already exists", "OK");
                return;
            }
            
            if (apiUrlList.Count >= 5)
            {
                await Application.Current.MainPage.DisplayAlert("Limit reached", "Too many API endpoints in list", "OK");
                return;
            }

            var content = new StringContent(
                JsonConvert.SerializeObject(new AppVersionDTO
                {
                    Platform = (AppPlatform)(DeviceInfo.Current.Platform == DevicePlatform.Android? 1 : 2)
                }),
                Encoding.UTF8,
                "application/json");

            // Make API call
            using var httpClient = new HttpClient();
            using var response = await httpClient.PostAsync(apiUrl + "/apps/GetVersionValid", content);

            // Check if the response is successful
            if (response.StatusCode == HttpStatusCode.OK)
            {
                // Add valid URL
                apiUrlList.Add(apiUrl);
                _userPreferences.BaseApiUrls = string.Join(",", apiUrlList);
                ApiItems.Add(apiUrl);

                await Application.Current.MainPage.DisplayAlert("Succeeded", "Added " + apiUrl + " to list", "OK");
            }
            else 
            {
                // Handle invalid URL
                await Application.Current.MainPage.DisplayAlert("Error Status", "Status code: " + response.StatusCode + "\nContent: " + await response.Content.ReadAsStringAsync(), "OK");
            }
        }
        catch (Exception ex)
        {
            _loggingService.LogError(ex, "Could not set test api url.");
            await Application.Current.MainPage.DisplayAlert("Failed", ex.Message, "OK");
        }
    }

    private void GetSelectedAdministration()
    {
        if (EquipmentItems?.Count == 1)
        {
            return;
        }

        var defaultAdministrationsPerUser = _userPreferences.DefaultAdministrationPerUser;
        if (!string.IsNullOrEmpty(defaultAdministrationsPerUser))
        {
            _defaultAdministrationsPerUserCollection = JsonConvert.DeserializeObject<List<KeyValuePair<long, long>>>(defaultAdministrationsPerUser);
            KeyValuePair<long, long> currentUserAdministration = _defaultAdministrationsPerUserCollection.FirstOrDefault(x => x.Key == _sessionService.CurrentUser?.Id);
            if (currentUserAdministration.Key != 0)
            {
                var equipment = EquipmentItems.FirstOrDefault(eq => eq.Id == currentUserAdministration.Value);
                if (equipment != null)
                {
                    SelectedAdministrationIndex = EquipmentItems.IndexOf(equipment);
                }
            }
        }
    }

    private void SetSelectedAdministration(int index)
    {
        if (index < 0)
        {
            return;
        }

        if (_sessionService.CurrentUser != null)
        {
            KeyValuePair<long, long> currentUserAdministration = _defaultAdministrationsPerUserCollection.FirstOrDefault(x => x.Key == _sessionService.CurrentUser?.Id);
            if (currentUserAdministration.Key != 0)
            {
                _defaultAdministrationsPerUserCollection.Remove(currentUserAdministration);
            }
            else if (_defaultAdministrationsPerUserCollection.Count > 5)
            {
                _defaultAdministrationsPerUserCollection.RemoveAt(_defaultAdministrationsPerUserCollection.Count - 1);
            }

            if (index < EquipmentItems.Count)
            {
                var selectedAdministrationId = EquipmentItems[index].Id;
                _defaultAdministrationsPerUserCollection.Insert(0, new KeyValuePair<long, long>(_sessionService.CurrentUser.Id, selectedAdministrationId));
                _sessionService.SelectedAdministrationId = selectedAdministrationId;
                _userPreferences.DefaultAdministrationPerUser = JsonConvert.SerializeObject(_defaultAdministrationsPerUserCollection);
            }
        }
    }

    private int _selectedAdministrationIndex;

    public int SelectedAdministrationIndex
    {
        get
        {
            return _selectedAdministrationIndex;
        }
        set
        {
            if (_selectedAdministrationIndex == value) return;
            _selectedAdministrationIndex = value;
            OnSelectedAdministrationIndexChanged();
            RaisePropertyChanged(nameof(SelectedAdministrationIndex));
        }
    }

    public void OnSelectedAdministrationIndexChanged()
    {
        SetSelectedAdministration(SelectedAdministrationIndex);
    }

    public int SelectedSignalIndex
    {
        get
        {
            if (Signals?.Count <= 1)
            {
                return 0;
            }

            var value = Signals.FirstOrDefault(x => x.SignalDefinition.Id == _userPreferences.SelectedSignalId);
            if (value != null)
            {
                return Signals.IndexOf(value);
            }
            else
            {
                return 0;
            }
        }
        set
        {
            if (SelectedSignalIndex == value) return;
            if (Signals.Count > 1 && value >= 0)
            {
                _userPreferences.SelectedSignalId = Signals[value].SignalDefinition.Id;
            }

            RaisePropertyChanged(nameof(SelectedSignalIndex));
        }
    }

    public int SelectedAdministrationSignalId
    {
        get
        {
            if (Signals?.Count <= 1)
            {
                return 0;
            }

            var value = Signals.FirstOrDefault(x => x.SignalDefinition.Id == _userPreferences.SelectedAdministrationSignalId);
            if (value != null)
            {
                return Signals.IndexOf(value);
            }
            else
            {
                return 0;
            }
        }
        set
        {
            if (SelectedAdministrationSignalId == value) return;
            if (Signals.Count > 1 && value >= 0)
            {
                _userPreferences.SelectedAdministrationSignalId = Signals[value].SignalDefinition.Id;
            }

            RaisePropertyChanged(nameof(SelectedAdministrationSignalId));
        }
    }

    public bool ShowKilometers
    {
        get
        {
            return _userPreferences.ShowOdometerInRideList;
        }
        set
        {
            if (ShowKilometers == value) return;
            _userPreferences.ShowOdometerInRideList = value;
            RaisePropertyChanged(nameof(ShowKilometers));
        }
    }

    public string VersionString
    {
        get
        {
            return AppResources.Version + " " + VersionTracking.CurrentVersion;
        }
    }

    private Command _feedbackCommand;

    public Command FeedbackCommand
    {
        get
        {
            return _feedbackCommand ?? (_feedbackCommand = new Command(ExecuteFeedbackCommand));
        }
    }

    private void ExecuteFeedbackCommand()
    {
        OnShowActionSheet(_contactOptions);
    }

    private AsyncCommand _rateCommand;

    public AsyncCommand RateCommand
    {
        get
        {
            return _rateCommand ?? (_rateCommand = new AsyncCommand(ExecuteRateCommand));
        }
    }

    private async Task ExecuteRateCommand()
    {
        if (DeviceInfo.Current.Platform == DevicePlatform.Android)
        {
            try
            {
                if (!await Launcher.TryOpenAsync("market://details?id=" + $"{AppInfo.PackageName}")) // The Android Market
                {
                    await Launcher.TryOpenAsync(
                        "http://play.google.com/store/apps/details?id=" + AppInfo.PackageName); // Browser
                }
            }
            catch (Exception)
            {
                await Launcher.TryOpenAsync(
                    "http://play.google.com/store/apps/details?id=" + AppInfo.PackageName); // Browser
            }
        }
        else if (DeviceInfo.Current.Platform == DevicePlatform.iOS)
        {
            await Launcher.TryOpenAsync("itms-apps://itunes.apple.com/app/" + "APP_STORE_ID" + "?action=write-review");
        }
    }

    private ICommand _versionCommand;

    public ICommand VersionCommand
    {
        get
        {
            return _versionCommand ?? (_versionCommand = new AsyncCommand(ExecuteVersionCommand));
        }
    }

    private async Task ExecuteVersionCommand()
    {
        var profiles = Connectivity.ConnectionProfiles;

        await _dialogService.ShowOkDialog(
                       AppResources.DeviceInfo,
                       $"App version: {VersionTracking.CurrentVersion} ({VersionTracking.CurrentBuild}) " +
                       $"\nUser: {_sessionService.CurrentUser.UserName} " +
                       $"\nDevice: {DeviceInfo.Manufacturer} {DeviceInfo.Model} {DeviceInfo.Current.Platform} {DeviceInfo.VersionString} " +
                       $"\nDisplay: {DeviceDisplay.MainDisplayInfo.Width} x {DeviceDisplay.MainDisplayInfo.Height} " +
                       $"\nTimezone: {TimeZoneInfo.Local.DisplayName} " +
                       $"\nLanguage: {System.Globalization.CultureInfo.CurrentCulture.DisplayName} " +
                       $"\nDate: {DateTime.Now.ToString("dd-MM-yyyy HH:mm")} " +
                       $"\nNetwork access: {Connectivity.NetworkAccess}, " +
                       $"[{string.Join(", ", profiles)}]");
    }

    [RelayCommand]
    private void ShowLogs()
    {
        // Create LogController if needed
        if (_logController == null)
        {
            _logController = new LogController();
            LogController.InitializeNavigation(
                page => CurrentPage.Navigation.PushModalAsync(page, true),
                () => CoreMethods.PopPageModel(true, true));
        }

        _logController.GoToLogsPageCommand.Execute(null);

    }

    [RelayCommand]
    private void Close()
    {
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            await CoreMethods.PopPageModel(false, true);
        });
    }


    #region Logout

    private Command _logoutCommand;

    public Command LogoutCommand
    {
        get
        {
            return _logoutCommand ?? (_logoutCommand = new Command(ExecuteLogoutCommand));
        }
    }

    private async void ExecuteLogoutCommand()
    {
        // Session specific
        await _sessionService.Logout();

        // UI Specific
        await _navigationService.SwitchSelectedRootContainer(NavigationContainer.Login, false, false);
    }

    #endregion

    #region Communication

    public event EventHandler<Dictionary<string, int>> ShowActionSheet;

    private Dictionary<string, int> _contactOptions;

    private void OnShowActionSheet(Dictionary<string, int> options)
    {
        ShowActionSheet?.Invoke(this, options);
    }

    internal async Task ActionSheetResult(string action)
    {
        var email = "info@company.example";
        var telephone = "+31000000000";
        var linkedIn = "https://www.linkedin.com/company/example-company/";
        var facebook = "https://www.facebook.com/ExampleCompany/";
        var website = AppResources.EvdeVikWebsiteUrl;

        if (action != null)
        {
            if (_contactOptions.TryGetValue(action, out int contactOption))
            {
                var optionResult = (ContactOption)contactOption;
                switch (optionResult)
                {
                    case ContactOption.Email:
                        await SendEmail("Inquiry", "", new List<string>() { email });
                        break;
                    case ContactOption.Telephone:
                        PlacePhoneCall(telephone);
                        break;
                    case ContactOption.LinkedIn:
                        await Browser.OpenAsync(linkedIn);
                        break;
                    case ContactOption.Facebook:
                        await Browser.OpenAsync(facebook);
                        break;
                    case ContactOption.Website:
                        await Browser.OpenAsync(website);
                        break;
                }
            }
        }
    }

    public async Task SendEmail(string subject, string body, List<string> recipients)
    {
        try
        {
            if (Email.Default.IsComposeSupported)
            {
                var message = new EmailMessage
                {
                    Subject = subject,
                    Body = body,
                    BodyFormat = EmailBodyFormat.PlainText,
                    To = recipients
                };

                await Email.Default.ComposeAsync(message);
            }
        }
        catch (FeatureNotSupportedException feex)
        {
            _loggingService.LogError(feex, "Send email not supported.");
        }
        catch (Exception ex)
        {
            _loggingService.LogError(ex, "Error while trying to send email.");
        }
    }

    private void PlacePhoneCall(string number)
    {
        try
        {
            if (!string.IsNullOrEmpty(number))
            {
                PhoneDialer.Open(number);
            }
        }
        catch (FeatureNotSupportedException ex)
        {
            _loggingService.LogWarning(ex, "Phone calling not supported.");
        }
        catch (Exception ex)
        {
            _loggingService.LogError(ex, "Error while trying to dial");
        }
    }

    #endregion

}
