/*
 * Holds the app's connection and session settings: it chooses API base URLs from a built-in list
 * followed by the user's own comma-separated URLs, gives per-platform client credentials, and
 * keeps access and refresh tokens in memory. The constructor reads the saved username and selected
 * API index from user preferences and calls SetBaseServiceUrl, so the URLs are set before anything
 * reads them. RestoreSavedTokens loads a JSON token record that SessionService writes to
 * SecureStorage under ClientId and copies its two tokens into the properties. DeleteSavedTokens
 * removes that same entry.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using EvdeVik.ApiService.Dto;
using EvdeVik.Resx;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;

namespace EvdeVik.Services
{
    public class SettingsService : ISettingsService
    {
        readonly IUserPreferences _userPreferences;
        readonly ILogger<SettingsService> _loggingService;

        public const string MobileDevTestApi = "http://192.168.3.118:8888";
        public const string MobileDevTestApiV3 = "http://192.168.3.118:8888/v3";

        public const string PocahontasApi = "https://staging-api.inspectapp.example/api";
        public const string PocahontasApiV3 = "https://staging-api.inspectapp.example/v3";

        // Cloud beta environment
        public const string EvdeVikBetaApi = "https://beta-api.inspectapp.example/api";
        public const string EvdeVikBetaApiV3 = "https://beta-api.inspectapp.example/v3";

        // Cloud production environment
        public const string EvdeVikProductionApi = "https://api.inspectapp.example/api";
        public const string EvdeVikProductionApiV3 = "https://api.inspectapp.example/v3";

        // The client id whose redirect scheme (msal<client id>://auth) MsalActivity registers.
        public const string SSOAzureAppClientIdProduction = "00000000-0000-0000-0000-000000000000";
        public const string SSOAzureAppClientIdTest = "YOUR_SSO_AZURE_APP_CLIENT_ID_TEST";

        public const string BaseServiceUrl = "https://api.inspectapp.example/api";

        public string BaseApplicationUrl { get; private set; } = "https://app.inspectapp.example";
        public string BaseApiUrl { get; private set; } = "https://api.inspectapp.example/api";
        public string BaseApiV3Url { get; private set; } = "https://api.inspectapp.example/v3";
        public string SystemId { get; } = "";
        public string MobileDeviceToken { get; set; } = "";
        /// <summary>
        /// Set by SetBaseServiceUrl. SessionService builds its identity client and its msal
        /// redirect scheme from this value lazily, on first use, so a later change has no effect on
        /// a client already built.
        /// </summary>
        public string SSOAzureAppClientId { get; set; }

        public double PopupWidthRatio { get; } = 0.92;

        public double PopupHeightRatio { get; } = 0.6;

        /// <summary>
        /// Held only in memory. The persisted copy is the serialised token record in SecureStorage,
        /// which RestoreSavedTokens reads back.
        /// </summary>
        public string AuthAccessToken { get; set; }

        public string AuthRefreshToken { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// Also the SecureStorage key for the saved tokens. It throws ApplicationException on any
        /// platform other than iOS and Android. RestoreSavedTokens catches that and returns false,
        /// while DeleteSavedTokens lets it propagate.
        /// </summary>
        public string ClientId
        {
            get
            {
                if (DeviceInfo.Current.Platform == DevicePlatform.iOS)
                {
                    return "YOUR_IOS_CLIENT_ID";
                }
                else if (DeviceInfo.Current.Platform == DevicePlatform.Android)
                {
                    return "YOUR_ANDROID_CLIENT_ID";
                }

                throw new System.ApplicationException("Platform not supported or Api Client ID not found.");
            }
        }

        public string ClientSecret
        {
            get
            {
                if (DeviceInfo.Current.Platform == DevicePlatform.iOS)
                {
                    return "YOUR_IOS_CLIENT_SECRET";
                }
                else if (DeviceInfo.Current.Platform == DevicePlatform.Android)
                {
                    return "YOUR_ANDROID_CLIENT_SECRET";
                }

                throw new System.ApplicationException("Platform not supported or Api Client ID not found.");
            }
        }

        /// <summary>
        /// The order fixes the selectable indices 0 to 2. SetBaseServiceUrl appends the user's URLs
        /// after them, starting at index 3.
        /// </summary>
        public IList<string> TestApiUrls { get; } = new List<string>
        {
            MobileDevTestApi,
            PocahontasApi,
            EvdeVikProductionApi,
        };

        public SettingsService(IUserPreferences userPreferences, ILogger<SettingsService> loggingService)
        {
            Username = userPreferences.Username;
            _userPreferences = userPreferences;
            _loggingService = loggingService;
            SetBaseServiceUrl(_userPreferences.SelectedApiIndex);
        }

        /// <summary>
        /// Returns true only when a non-empty access token was restored. A record that deserialises
        /// to null leaves both tokens null and returns false.
        /// </summary>
        public async Task<bool> RestoreSavedTokens()
        {
            //<remarks>This method can throw exceptions if encryption fails.Common reasons for encryption failure include: <ul><li> Pattern, PIN or password being removed or changed.</li><li> Biometric data being removed or changed.-Android.Security.Keystore.KeyPermanentlyInvalidatedException: Failed to encrypt key-</li><li> User removing device security.</li><li> Device performing factory reset</li></ul></remarks>
            try
            {
                string serialisedToken = await SecureStorage.GetAsync(ClientId);
                if (string.IsNullOrEmpty(serialisedToken))
                {
                    return false;
                }

                var storedToken = JsonConvert.DeserializeObject<SessionTokenDTO>(serialisedToken);

                AuthAccessToken = storedToken?.AccessToken;
                AuthRefreshToken = storedToken?.RefreshToken;

                _loggingService.LogWarning("[LOGIN] Restored session tokens.");
                return !string.IsNullOrEmpty(AuthAccessToken);
            }
            catch (System.Exception ex)
            {
                _loggingService.LogError(ex, "Could not retrieve tokens from SecureStorage.");
                // Any failure, including ClientId throwing, clears every SecureStorage entry, not
                // only this key, and then returns false.
                SecureStorage.RemoveAll();
            }
            return false;
        }

        /// <summary>
        /// Returns the result of SecureStorage.Remove for the ClientId key.
        /// </summary>
        public bool DeleteSavedTokens()
        {
            return SecureStorage.Remove(ClientId);
        }

        /// <summary>
        /// Opens system settings for users to enable location services
        /// </summary>
        public void OpenLocationSettings()
        {
            AppInfo.Current.ShowSettingsUI();
        }

        /// <summary>
        /// Example: with two user URLs, apiUrls has five entries. Index 3 selects the first user
        /// URL and sets BaseApplicationUrl to that URL's root. Index 1 selects a built-in URL and
        /// keeps the fixed application URL. Index -1 or 7 falls back to the production API URL.
        /// Blank or whitespace-only segments are dropped before indexing, so a value such as "x,,y"
        /// counts as two URLs.
        /// </summary>
        public void SetBaseServiceUrl(int selectedApiIndex)
        {
            // The same list the Settings page offers: the built-in URLs, then the user's own.
            var apiUrls = TestApiUrls.Concat(_userPreferences.BaseApiUrls.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)).ToList();
            BaseApiUrl = selectedApiIndex >= 0 && selectedApiIndex < apiUrls.Count ? apiUrls[selectedApiIndex] : EvdeVikProductionApi;
            // A URL of the user's own also serves the app's site (logon/TokenLogOn for the help centre) at its root.
            BaseApplicationUrl = selectedApiIndex >= TestApiUrls.Count && selectedApiIndex < apiUrls.Count ? new Uri(new Uri(BaseApiUrl), "/").ToString() : "https://app.inspectapp.example";
            // Neither the V3 URL nor the SSO client id follows the selected index. Both are always
            // set to the production values.
            BaseApiV3Url = EvdeVikProductionApiV3;
            SSOAzureAppClientId = SSOAzureAppClientIdProduction;
            _loggingService.LogInformation("[API_URL] API url set to " + BaseApiUrl);
        }
    }
}
