/*
 * Declares three login routes, logout, the current user, the selected administration and user ids,
 * app stop, resume and logout events, permission requests and Microsoft token retrieval.
 */
using EvdeVik.ApiService.Dto;
using EvdeVik.ApiService.Dto.Session;
using EvdeVik.Models;
using Microsoft.Datasync.Client;

namespace EvdeVik.Services;

public interface ISessionService
{
    Task<bool> LoginWithRefreshToken();
    Task<bool> LoginWithMicrosoftIdentityToken(string microsoftAuthToken);
    /// <summary>
    /// Of the three logins, only this one returns a LoginResultType instead of a bool, and token
    /// defaults to an empty string.
    /// </summary>
    Task<LoginResultType> LoginWithCredentials(string username, string password, string token = "");
    Task<UserDTO> GetSessionUser();
    UserDTO CurrentUser { get; }
    long SelectedAdministrationId { get; set; }
    long SelectedUserId { get; set; }
    bool IsInBackground { get; }
    Task<bool> Logout();
    event EventHandler LoggingOut;
    event EventHandler AppWillStop;
    void OnAppWillStop();
    event EventHandler AppWillResume;
    void OnAppWillResume();
    event EventHandler<int> NotificationCountUpdated;
    Task<bool> RequestPermission(PermissionType requestedPermission);
    Task<AuthenticationToken> GetMicrosoftAuthenticationToken();
}
