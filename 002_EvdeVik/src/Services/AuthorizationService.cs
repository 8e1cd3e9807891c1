/*
 * Answers permission checks for views, actions, software modules and reports by looking up right
 * names in string lists fetched through the API manager and cached in memory. Global rights and
 * active software modules are fetched together and reused for 30 minutes. Rights for a single
 * object are cached for one object type and id at a time, with the same expiry. Callers that
 * arrive while a refresh is running await the same task instead of issuing another request. The
 * session's LoggingOut event clears both caches, and fetch errors are swallowed, so a failed fetch
 * leaves the previous or an empty list and checks return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvdeVik.ApiService;
using EvdeVik.Models;
using Microsoft.Extensions.Logging;

namespace EvdeVik.Services;

public class AuthorizationService : IAuthorizationService
{
    /// <summary>
    /// Replaced with a new list on each successful fetch; LoggingOut clears it in place.
    /// </summary>
    private IList<string> _globalMobileRightsCache = new List<string>();
    private IList<string> _globalActiveSoftwareModulesCache = new List<string>();
    /// <summary>
    /// DateTime.MinValue means never loaded; it is set only when the server returned a non-null
    /// list, so a null response is retried at the next check.
    /// </summary>
    private DateTime _globalMobileRightsCacheTimestamp = DateTime.MinValue;
    /// <summary>
    /// Rights for the single object named by the two fields below; a check for another object
    /// fetches again and overwrites it.
    /// </summary>
    private IList<string> _instanceCache = new List<string>();
    private DateTime _instanceCacheTimestamp = DateTime.MinValue;
    private long? _instanceCacheObjectId = null;
    private string _instanceCacheObjectType = null;
    /// <summary>
    /// The running or last finished refresh; while it runs, new callers await it instead of
    /// starting another.
    /// </summary>
    private Task _updateGlobalCacheTask = null;
    private Task _updateInstanceCacheTask = null;

    /// <summary>
    /// A view missing from this map makes AuthorizeView throw KeyNotFoundException.
    /// </summary>
    private readonly Dictionary<AuthorizationViewRight, string> AuthorizationRightViewsDictionary = new()
    {
        {AuthorizationViewRight.Map, "Map_Index"},
        {AuthorizationViewRight.Trips, "Trip_Index"},
        {AuthorizationViewRight.Reports, "Reports_Cockpit"},
        {AuthorizationViewRight.Locations, "Location_Index"},
        {AuthorizationViewRight.Administrations, "Administration_Index"},
        {AuthorizationViewRight.Notifications, "EventNotification_View"},
        {AuthorizationViewRight.Expense, "Expense_Index"},
        {AuthorizationViewRight.Checklist, "AdministrationChecklist_Index"},
        {AuthorizationViewRight.PrivateTrips, "ShowPrivateTrips"},
        {AuthorizationViewRight.VehicleInspection, "VehicleInspection_Index"}
    };

    /// <summary>
    /// Several actions share a server name, for example User_New and User_Edit both map to
    /// "User_Edit", and Location_Export maps to "Location_View", so these are granted together; the
    /// text before the first underscore is used as the object type for per-object checks.
    /// </summary>
    private Dictionary<AuthorizationActionRight, string> AuthorizationActionRightDictionary = new()
    {
        {AuthorizationActionRight.Trip_View, "Trip_View"},
        {AuthorizationActionRight.Trip_New, "Trip_New"},
        {AuthorizationActionRight.Trip_NewCorrectionTrip, "Trip_NewCorrectionTrip"},
        {AuthorizationActionRight.Trip_Edit, "Trip_Edit"},
        {AuthorizationActionRight.Trip_EditCharacteristics, "Trip_EditCharistics"},
        {AuthorizationActionRight.Trip_EditLocations, "Trip_EditLocations"},
        {AuthorizationActionRight.Trip_EditDriver, "Trip_EditDriver"},
        {AuthorizationActionRight.Trip_EditMileage, "Trip_EditMileage"},
        {AuthorizationActionRight.Trip_EditTimes, "Trip_EditTimes"},

        {AuthorizationActionRight.User_View, "User_View"},
        {AuthorizationActionRight.User_Edit, "User_Edit"},
        {AuthorizationActionRight.User_New, "User_Edit"},

        {AuthorizationActionRight.Employee_View, "Employee_View"},
        {AuthorizationActionRight.Employee_Edit, "Employee_Edit"},
        {AuthorizationActionRight.Employee_New, "Employee_Edit"},

        {AuthorizationActionRight.Location_Export, "Location_View"},
        {AuthorizationActionRight.Location_Edit, "Location_Edit"},
        {AuthorizationActionRight.Location_New, "Location_New"},

        {AuthorizationActionRight.Administration_View, "Administration_View"},
        {AuthorizationActionRight.Administration_New, "Administration_New"},
        {AuthorizationActionRight.Administration_Edit, "Administration_Edit"},
        {AuthorizationActionRight.Notification_View, "EventNotification_View"},

        {AuthorizationActionRight.FuelType_View, "FuelType_View"},
        {AuthorizationActionRight.FuelType_Edit, "FuelType_Edit"},
        {AuthorizationActionRight.FuelType_New, "FuelType_New"},

        {AuthorizationActionRight.Refueling_View, "Refueling_View"},
        {AuthorizationActionRight.Refueling_Edit, "Refueling_Edit"},
        {AuthorizationActionRight.Refueling_New, "Refueling_New"},

        {AuthorizationActionRight.Expense_View, "Expense_View"},

        {AuthorizationActionRight.Administration_NewVehicleWithoutDevice, "Administration_NewVehicleWithoutDevice"},
    };

    /// <summary>
    /// Strictly greater than: a cache exactly 30 minutes old still counts as fresh. Age is measured
    /// in local time.
    /// </summary>
    private bool GlobalCacheExpired => GlobalMinutesExpired > RightsCacheExpiryTimeoutInMinutes;
    private double GlobalMinutesExpired => (DateTime.Now - _globalMobileRightsCacheTimestamp).TotalMinutes;

    private bool InstanceCacheExpired => InstanceMinutesExpired > RightsCacheExpiryTimeoutInMinutes;
    private double InstanceMinutesExpired => (DateTime.Now - _instanceCacheTimestamp).TotalMinutes;
    private const int RightsCacheExpiryTimeoutInMinutes = 30;
    private readonly ISessionService _sessionService;
    private readonly IApiManager _apiManager;
    private readonly ILogger<AuthorizationService> _loggingService;

    public AuthorizationService(ISessionService sessionService, IApiManager apiManager, ILogger<AuthorizationService> loggingService)
    {
        _sessionService = sessionService;
        _apiManager = apiManager;
        _sessionService.LoggingOut += LoggingOut;
        _loggingService = loggingService;
    }

    private void LoggingOut(object sender, EventArgs e)
    {
        LogDebug("Logging out, clearing rights cache");

        _globalMobileRightsCache?.Clear();
        _globalMobileRightsCacheTimestamp = DateTime.MinValue;

        _instanceCache?.Clear();
        _instanceCacheTimestamp = DateTime.MinValue;
        _instanceCacheObjectId = null;
        _instanceCacheObjectType = null;
    }

    /// <inheritdoc />
    public async Task<bool> UpdateGlobalRightsCache()
    {
        await UpdateGlobalCache();
        // True only if the refresh left at least one right; an empty or failed fetch gives false.
        return _globalMobileRightsCache?.Count > 0;
    }

    /// <inheritdoc />
    public async Task<bool> AuthorizeView(AuthorizationViewRight view)
    {
        await UpdateGlobalCache();
        return _globalMobileRightsCache.Contains(AuthorizationRightViewsDictionary[view]);
    }

    /// <inheritdoc />
    public async Task<bool> AuthorizeSoftwareModule(AuthorizationSoftwareModule softwareModule)
    {
        await UpdateGlobalCache();
        // The module is matched by its enum member name, so the server list must hold that exact
        // name; an undefined enum value gives a null name, which is never found.
        return _globalActiveSoftwareModulesCache.Contains(Enum.GetName(typeof(AuthorizationSoftwareModule), softwareModule));
    }

    /// <inheritdoc />
    public async Task<bool> AuthorizeAction(AuthorizationActionRight actionRight, long? objectId = null)
    {
        var action = AuthorizationActionRightDictionary[actionRight];
        if (objectId is null)
        {
            await UpdateGlobalCache();
            return _globalMobileRightsCache.Contains(action);
        }

        // Example: "Trip_EditDriver" gives object type "Trip"; every name in the action map
        // contains an underscore.
        var objectType = action.Substring(0, action.IndexOf("_", StringComparison.InvariantCulture));
        await UpdateInstanceCache(objectType, objectId.Value);
        return _instanceCache.Contains(action);
    }

    /// <inheritdoc />
    public async Task<bool> AuthorizeActions(string[] actions, long? objectId = null)
    {
        if (objectId is null)
        {
            await UpdateGlobalCache();
            // Except leaves the requested names that are not cached; if none are left, all are
            // granted, so an empty array returns true.
            return !actions.Except(_globalMobileRightsCache).Any();
        }

        // The object type comes from the first action only, and the other actions are checked
        // against that object's rights; an empty array throws here.
        var objectType = actions[0].Substring(0, actions[0].IndexOf("_", StringComparison.InvariantCulture));
        await UpdateInstanceCache(objectType, objectId.Value);
        return !actions.Except(_instanceCache).Any();
    }

    /// <inheritdoc />
    public async Task<bool> AuthorizeReport(string report)
    {
        await UpdateGlobalCache();
        return _globalMobileRightsCache.Contains(report);
    }

    private async Task UpdateGlobalCache()
    {
        if (_updateGlobalCacheTask is null || _updateGlobalCacheTask.IsCompleted)
        {
            _updateGlobalCacheTask = UpdateGlobalCacheMethod();
        }

        await _updateGlobalCacheTask;
    }

    private async Task UpdateInstanceCache(string objectType, long objectId)
    {
        if (_updateInstanceCacheTask is null || _updateInstanceCacheTask.IsCompleted)
        {
            _updateInstanceCacheTask = UpdateInstanceCacheMethod(objectType, objectId);
        }

        await _updateInstanceCacheTask;

        // The shared task may have been started by another caller for a different object. Example:
        // caller A starts fetching Trip 5, caller B asks about Trip 7, B awaits A's task, finds
        // Trip 5 cached, and fetches Trip 7.
        if (objectType == _instanceCacheObjectType && objectId == _instanceCacheObjectId)
        {
            return;
        }

        _updateInstanceCacheTask = UpdateInstanceCacheMethod(objectType, objectId);

        await _updateInstanceCacheTask;
    }

    private async Task UpdateGlobalCacheMethod()
    {
        if (_globalMobileRightsCacheTimestamp != DateTime.MinValue && !GlobalCacheExpired)
        {
            return;
        }

        LogDebug("Rights for {0}, {1}", _sessionService.CurrentUser?.UserName, _sessionService.CurrentUser?.Id);

        try
        {
            // ConfigureAwait(false) lets the rest of the method run on a thread-pool thread, so
            // the cache fields may be assigned off the caller's context.
            var globalMobileRightsCache = await _apiManager.GetMobileRights().ConfigureAwait(false);
            _globalMobileRightsCache = globalMobileRightsCache ?? new List<string>();

            if (globalMobileRightsCache != null)
            {
                _globalMobileRightsCacheTimestamp = DateTime.Now;
            }

            LogDebug("Mobile rights: " + string.Join(", ", _globalMobileRightsCache));

            // Fetched only after the rights call succeeds; if the rights request throws, the
            // module list keeps its old contents.
            var globalActiveSoftwareModulesCache = await _apiManager.GetActiveSoftwareModules().ConfigureAwait(false);
            _globalActiveSoftwareModulesCache = globalActiveSoftwareModulesCache ?? new List<string>();
        }
        catch (Exception e)
        {
            LogDebug(e.Message);
        }
    }

    private async Task UpdateInstanceCacheMethod(string objectType, long objectId)
    {
        // The cache is reused only if it is non-empty, fresh and for the same object, so an object
        // with no rights is fetched again on every check.
        if (_instanceCache.Any() && !InstanceCacheExpired && objectType == _instanceCacheObjectType && objectId == _instanceCacheObjectId)
        {
            return;
        }

        LogDebug("Rights for {0}, {1}", objectType, objectId);

        try
        {
            var instanceCache = await _apiManager.GetMobileObjectRights(objectType, objectId).ConfigureAwait(false);
            _instanceCache = instanceCache ?? new List<string>();
            // Unlike the global cache, the timestamp is set even when the server returned null, so
            // that empty result counts as loaded for the object.
            _instanceCacheTimestamp = DateTime.Now;
            _instanceCacheObjectId = objectId;
            _instanceCacheObjectType = objectType;

            LogDebug(string.Join(", ", _instanceCache));
        }
        catch (Exception e)
        {
            // After a failure the fields still name the previous object, so UpdateInstanceCache
            // sees a mismatch and tries a second time.
            LogDebug(e.Message);
        }
    }

    /// <summary>
    /// Log debug message.
    /// </summary>
    /// <param name="format">Format message.</param>
    /// <param name="arg">Message arg.</param>
    private void LogDebug(string format, params object[] arg)
    {
    }
}
