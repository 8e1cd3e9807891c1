/*
 * Declares app settings: auth tokens with restore and delete, base URLs, client credentials, a
 * device token and popup size ratios.
 */
namespace EvdeVik.Services;

public interface ISettingsService
{
    string AuthAccessToken { get; set; }
    string AuthRefreshToken { get; set; }
    string SSOAzureAppClientId { get; set; }
    Task<bool> RestoreSavedTokens();
    bool DeleteSavedTokens();
    string BaseApiUrl { get; }
    string BaseApiV3Url { get; }
    string BaseApplicationUrl { get; }
    string Username { get; set; }
    string Password { get; set; }
    string ClientId { get; }
    string ClientSecret { get; }
    string SystemId { get; }
    string MobileDeviceToken { get; set; }
    IList<string> TestApiUrls { get; }
    /// <summary>
    /// The base URL properties expose no setter, so this index-based call is the declared way to
    /// choose a service URL.
    /// </summary>
    void SetBaseServiceUrl(int selectedApiIndex);
    void OpenLocationSettings();
    double PopupWidthRatio { get; }
    double PopupHeightRatio { get; }
}
