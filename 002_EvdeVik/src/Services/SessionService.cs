using AsyncAwaitBestPractices;
using Microsoft.Datasync.Client;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using Microsoft.Identity.Client;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using EvdeVik.ApiService;
using EvdeVik.ApiService.Dto;
using EvdeVik.ApiService.Dto.Session;
using EvdeVik.Models;
using EvdeVik.Resx;

namespace EvdeVik.Services
{
    public class SessionService : ISessionService
    {
        readonly ISettingsService _settingsService;
        readonly IApiManager _apiManager;
        readonly IDialogService _dialogService;
        readonly IUserPreferences _userPreferences;
        readonly ILogger<SessionService> _loggingService;

        private Lazy<IPublicClientApplication> _identityClient;
        private bool _startedMicrosoftLoginFlow = false;

        public SessionService(ISettingsService settingsService, IApiManager apiManager, IDialogService dialogService, IUserPreferences userPreferences, ILogger<SessionService> loggingService)
        {
            _settingsService = settingsService;
            _apiManager = apiManager;
            _dialogService = dialogService;
            _userPreferences = userPreferences;
            _loggingService = loggingService;

            _identityClient = new Lazy<IPublicClientApplication>(() =>
            {
                return PublicClientApplicationBuilder.Create(_settingsService.SSOAzureAppClientId)
                    .WithAuthority(AzureCloudInstance.AzurePublic, AadAuthorityAudience.AzureAdMultipleOrgs, true)
                    .WithRedirectUri($"msal{_settingsService.SSOAzureAppClientId}://auth")
#if ANDROID
                        .WithParentActivityOrWindow(() => Platform.CurrentActivity)
#endif
                            .Build();
            });
        }

        public UserDTO CurrentUser { get; private set; }

        public long SelectedAdministrationId { get; set; }

        public long SelectedUserId { get; set; }

        public async Task<UserDTO> GetSessionUser()
        {
            if (string.IsNullOrEmpty(_settingsService.AuthAccessToken))
                if (!await _settingsService.RestoreSavedTokens())
                {
                    _loggingService.LogWarning("[LOGIN] Could not restore stored session tokens!");
                    return null;
                }
                else
                {
                    _loggingService.LogWarning("[LOGIN] Restored session tokens!");
                }

            _loggingService.LogWarning("[LOGIN] API request GetSessionUser.");
            CurrentUser = await _apiManager.GetSessionUser();

            if (CurrentUser != null)
                Task.Run(GetSignalDefinition).SafeFireAndForget();

            return CurrentUser;
        }

        public async Task<LoginResultType> LoginWithCredentials(string username, string password, string token = "")
        {
            LoginResultDto loginResult;
            if (!string.IsNullOrEmpty(token))
            {
                loginResult = await _apiManager.LoginWithCredentials(new LoginCredentialsDTO
                {
                    Username = username,
                    Password = password,
                    ClientId = _settingsService.ClientId,
                    ClientSecret = _settingsService.ClientSecret,
                    SystemId = _settingsService.SystemId,
                    MobileDeviceToken = _settingsService.MobileDeviceToken,
                    UserTokenType = LoginUserTokenType.TOTPToken,
                    UserToken = token
                });
            }
            else
            {
                loginResult = await _apiManager.LoginWithCredentials(new LoginCredentialsDTO
                {
                    Username = username,
                    Password = password,
                    ClientId = _settingsService.ClientId,
                    ClientSecret = _settingsService.ClientSecret,
                    SystemId = _settingsService.SystemId,
                    MobileDeviceToken = _settingsService.MobileDeviceToken,
                    UserTokenType = LoginUserTokenType.None,
                });
            }

            if (loginResult != null)
            {
                switch (loginResult.LoginResultType)
                {
                    case LoginResultType.None:
                        return LoginResultType.None;
                    case LoginResultType.Success:
                        _settingsService.AuthAccessToken = loginResult.AccessToken;
                        _settingsService.AuthRefreshToken = loginResult.RefreshToken;

                        string serialisedToken = JsonConvert.SerializeObject(loginResult);
                        await SecureStorage.SetAsync(_settingsService.ClientId, serialisedToken);

                        CurrentUser = await _apiManager.GetSessionUser();

                        return LoginResultType.Success;
                    case LoginResultType.TokenRequired:
                    case LoginResultType.NewPasswordRequired:
                    case LoginResultType.MFAMustBeConfigured:
                        return loginResult.LoginResultType ?? LoginResultType.None;
                    case LoginResultType.MicrosoftAuthenticationRequired:
                        return LoginResultType.MicrosoftAuthenticationRequired;
                }

            }

            return LoginResultType.None;
        }

        public async Task<bool> LoginWithRefreshToken()
        {
            // Attempt to refresh token
            SessionTokenDTO loginResult = await _apiManager.LoginWithToken(new LoginRefreshTokenDTO()
            {
                ClientId = _settingsService.ClientId,
                ClientSecret = _settingsService.ClientSecret,
                GrantType = "refresh_token",
                RefreshToken = _settingsService.AuthRefreshToken
            });

            if (loginResult != null)
            {
                // Update session
                string serialisedToken = JsonConvert.SerializeObject(loginResult);
                await SecureStorage.SetAsync(_settingsService.ClientId, serialisedToken);
                _settingsService.AuthAccessToken = loginResult.AccessToken;
                _settingsService.AuthRefreshToken = loginResult.RefreshToken;
                return true;
            }

            return false;
        }

        public async Task<AuthenticationToken> GetMicrosoftAuthenticationToken()
        {
            var accounts = await _identityClient.Value.GetAccountsAsync();
            AuthenticationResult result = null;
            var tryInteractiveLogin = false;
            string[] scopes = new string[] { "openid" };

            // First, attempt silent sign in
            // If the user's information is already in the app's cache,
            // they won't have to sign in again.
            try
            {
                result = await _identityClient.Value.AcquireTokenSilent(scopes, accounts.FirstOrDefault()).ExecuteAsync();
            }
            catch (MsalUiRequiredException)
            {
                // Doesn't matter, we go for interactive login
                tryInteractiveLogin = true;
            }
            catch (Exception)
            {
                // Doesn't matter
            }

            if (tryInteractiveLogin)
            {
                _startedMicrosoftLoginFlow = true;
                try
                {
                    result = await _identityClient.Value.AcquireTokenInteractive(scopes)
                        .WithAccount(accounts.FirstOrDefault())
                            .ExecuteAsync();
                }
                catch (Exception)
                {
                    // Doesn't matter
                }
                finally
                {
                    _startedMicrosoftLoginFlow = false;
                }
            }

            return new AuthenticationToken()
            {
                DisplayName = result?.Account?.Username ?? "",
                ExpiresOn = result?.ExpiresOn ?? DateTimeOffset.MinValue,
                Token = result?.IdToken ?? "",
                UserId = result?.Account?.Username ?? ""
            };
        }

        public async Task<bool> LoginWithMicrosoftIdentityToken(string microsoftAuthToken)
        {
            // Attempt to refresh token
            var newSessionToken = await _apiManager.LoginWithToken(new LoginRefreshTokenDTO()
            {
                ClientId = _settingsService.ClientId,
                ClientSecret = _settingsService.ClientSecret,
                GrantType = "microsoft_identity_id_token",
                MicrosoftAuthToken = microsoftAuthToken
            });

            if (newSessionToken != null)
            {
                // Update session
                string serialisedToken = JsonConvert.SerializeObject(newSessionToken);
                await SecureStorage.SetAsync(_settingsService.ClientId, serialisedToken);
                _settingsService.AuthAccessToken = newSessionToken.AccessToken;
                _settingsService.AuthRefreshToken = newSessionToken.RefreshToken;

                CurrentUser = await _apiManager.GetSessionUser();

                return CurrentUser != null;
            }

            return false;
        }

        public bool IsInBackground { get; private set; }

        public event EventHandler AppWillStop;
        public void OnAppWillStop()
        {
            this.AppWillStop?.Invoke(this, EventArgs.Empty);
            IsInBackground = true;
        }

        public event EventHandler AppWillResume;
        public void OnAppWillResume()
        {
            IsInBackground = false;
            if (!_startedMicrosoftLoginFlow)
            {
                // Attempt to update session user in background
                _ = Task.Run(async () =>
                {
                    // Update session user
                    CurrentUser = await _apiManager.GetSessionUser() ?? CurrentUser;

                    // Notify
                    this.AppWillResume?.Invoke(this, EventArgs.Empty);
                });
                return;
            }

            this.AppWillResume?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler LoggingOut;
        protected virtual void OnLoggingOut()
        {
            this.LoggingOut?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<int> NotificationCountUpdated;

        public async Task<bool> Logout()
        {
            CurrentUser = null;
            SelectedAdministrationId = 0;
            SelectedUserId = 0;

            _settingsService.AuthAccessToken = string.Empty;
            _settingsService.AuthRefreshToken = string.Empty;

            _userPreferences.SelectedAdministrationSignalId = 0;
            _userPreferences.SelectedInspectionSheetId = 0;

            var accounts = await _identityClient.Value.GetAccountsAsync();
            foreach (var account in accounts)
            {
                await _identityClient.Value.RemoveAsync(account);
            }

            OnLoggingOut();

            return _settingsService.DeleteSavedTokens();
        }

        public async Task<bool> RequestPermission(EvdeVik.Models.PermissionType requestedPermission)
        {
            string permissionName;
            PermissionStatus permissionStatus = 0;
            try
            {
                permissionName = Enum.GetName(typeof(PermissionType), requestedPermission);
                permissionStatus = requestedPermission switch
                {
                    PermissionType.Camera => await Permissions.CheckStatusAsync<Permissions.Camera>(),
                    PermissionType.StorageRead => await Permissions.CheckStatusAsync<Permissions.StorageRead>(),
                    PermissionType.StorageWrite => await Permissions.CheckStatusAsync<Permissions.StorageWrite>(),
                    PermissionType.Photos => await Permissions.CheckStatusAsync<Permissions.Photos>(),
                    PermissionType.LocationWhenInUse => await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>(),
                    _ => throw new InvalidEnumArgumentException($"CheckPermission: {permissionName} is not yet supported."),
                };

                const PermissionStatus correctPermissionValue = PermissionStatus.Granted;
                if (permissionStatus != correctPermissionValue)
                {
                    var message = CheckShowRationaleDialog(requestedPermission);
                    if (!string.IsNullOrEmpty(message))
                    {
                        await _dialogService.ShowOkDialog(AppResources.Permission ?? "", message);
                    }
                }
                else
                {
                    return true;
                }


                // Request new camera permission
                await MainThread.InvokeOnMainThreadAsync(async () =>
                {
                    permissionStatus = requestedPermission switch
                    {
                        PermissionType.Camera => await Permissions.RequestAsync<Permissions.Camera>(),
                        PermissionType.StorageRead => await Permissions.RequestAsync<Permissions.StorageRead>(),
                        PermissionType.StorageWrite => await Permissions.RequestAsync<Permissions.StorageWrite>(),
                        PermissionType.Photos => await Permissions.RequestAsync<Permissions.Photos>(),
                        PermissionType.LocationWhenInUse => await Permissions.RequestAsync<Permissions.LocationWhenInUse>(),
                        _ => throw new InvalidEnumArgumentException($"CheckPermission: {permissionName} is not yet supported."),
                    };
                });

                if (permissionStatus == correctPermissionValue)
                {
                    return true;
                }

                if (DeviceInfo.Current.Platform == DevicePlatform.iOS)
                {
                    // Determine is system settings should be opened and give location or camera rights to the app.
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        var response = await _dialogService.ShowOkCancelDialog($"{permissionName} {AppResources.Permission}", $"{permissionName} {AppResources.PermissionDisabled}");
                        if (response)
                        {
                            AppInfo.ShowSettingsUI();
                        }
                    });
                }
            }
            catch (PermissionException permissionException)
            {
                // Permission exception
                _loggingService.LogInformation("Permission exception" + permissionException);
            }
            catch (Exception exception)
            {
                // Unable to check permission
                _loggingService.LogInformation("CheckPermission exception" + exception);
            }
            return false;
        }

        async Task GetSignalDefinition()
        {
            // Apply imperial units, if required
            var signalDefinitions = await ServiceLocator.Resolve<ISignalsSubscribeService>().GetSignalDefinitions();
            var groundSpeedSignal = signalDefinitions?.Select(x => x.SignalDefinition).FirstOrDefault(x => x.Id == -1);
            if (groundSpeedSignal?.StandardUnit == SensorUnit.speed)
            {
                if (groundSpeedSignal?.Unit == "mph")
                {
                    CurrentUser.MeasurementSystem = SystemOfMeasurement.Imperial;
                }
            }
        }

        internal static string CheckShowRationaleDialog(EvdeVik.Models.PermissionType requestedPermission)
        {
            string message = string.Empty;
            switch (requestedPermission)
            {
                case PermissionType.Camera:
                    if (Permissions.ShouldShowRationale<Permissions.Camera>())
                    {
                        message = AppResources.PhotoIsRequired;
                    }
                    break;
                case PermissionType.StorageRead:
                    if (Permissions.ShouldShowRationale<Permissions.StorageRead>())
                    {
                        message = AppResources.PhotoIsRequired;
                    }
                    break;
                case PermissionType.StorageWrite:
                    if (Permissions.ShouldShowRationale<Permissions.StorageWrite>())
                    {
                        message = AppResources.PhotoIsRequired;
                    }
                    break;
                case PermissionType.Photos:
                    if (Permissions.ShouldShowRationale<Permissions.Photos>())
                    {
                        message = AppResources.PhotoIsRequired;
                    }
                    break;
                case PermissionType.LocationWhenInUse:
                    if (Permissions.ShouldShowRationale<Permissions.LocationWhenInUse>())
                    {
                        message = AppResources.LocationPermissionRequired;
                    }
                    break;
            }

            return message;
        }
    }
}
