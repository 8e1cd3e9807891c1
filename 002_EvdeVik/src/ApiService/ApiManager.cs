/*
 * Wraps a Refit client for the fleet backend so that every call goes through one retry routine and
 * returns a value instead of throwing. Each public method passes AttemptAndRetry a lambda that
 * calls the generated client. AttemptAndRetry runs it under Polly policies, then either
 * deserializes the JSON body into the requested type or passes the raw response through. Network
 * errors are retried with exponential waits. A 401 triggers a refresh-token login that writes new
 * tokens to the settings service, and GetToken reads them back each time the client's handler
 * invokes it. On failure the caller gets the type's default value, and without internet the user
 * is logged out on the main thread.
 */
using EvdeVik.ApiService.DataAccess;
using EvdeVik.ApiService.Dto;
using EvdeVik.ApiService.Dto.Session;
using EvdeVik.ApiService.Dto.Trips;
using EvdeVik.Models;
using EvdeVik.Models.VehicleInspection;
using EvdeVik.Resx;
using EvdeVik.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using Polly;
using Refit;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace EvdeVik.ApiService;

/// <summary>
/// API manager.
/// </summary>
/// <seealso cref="EvdeVik.ApiService.IApiManager" />
public class ApiManager : IApiManager
{
    /// <summary>
    /// Settings hold the base URL, the client credentials and both tokens. They are the only place
    /// the access token lives: GetToken reads it and LoginWithRefreshToken writes it.
    /// </summary>
    private readonly ISettingsService _settingsService;
    /// <summary>
    /// Used only to show the no-internet snackbar.
    /// </summary>
    private readonly IDialogService _dialogService;
    private readonly ILogger<ApiManager> _loggingService;
    /// <summary>
    /// Not readonly because Reconnect replaces it. The wrapper lambdas read this field each time
    /// they run, so a replacement takes effect on the next attempt, even in the middle of a retry
    /// sequence.
    /// </summary>
    private IEvdeVikApi _apiClient;

    /// <summary>
    /// Initializes a new instance of the <see cref="ApiManager"/> class.
    /// </summary>
    /// <param name="settingsService">The settings service.</param>
    /// <param name="dialogService">The dialog service.</param>
    /// <param name="loggingService">The logging service.</param>
    public ApiManager(ISettingsService settingsService, IDialogService dialogService, ILogger<ApiManager> loggingService)
    {
        _settingsService = settingsService;
        _dialogService = dialogService;
        _loggingService = loggingService;

        // Sometimes the API can be accessed by non-authenticated users, prepare api manager
        if (_apiClient == null)
        {
            // The field has no initializer, so this null check always passes in the constructor
            // and a client is built right away. If BaseApiUrl is not a valid absolute URI, the Uri
            // constructor in Reconnect throws and construction fails.
            Reconnect();
        }
    }

    /// <summary>
    /// The api service creator
    /// </summary>
    public void Reconnect()
    {
        Console.WriteLine("BaseApiUrl is set to: " + _settingsService.BaseApiUrl);

        // The 10-second limit applies to each HTTP attempt, not to a whole AttemptAndRetry run.
        // With three network retries, the waits alone add 2 + 4 + 8 = 14 seconds on top of up to
        // four attempts.
        TimeSpan timeout = TimeSpan.FromSeconds(10);

        // Every call creates a new HttpClient and handler. The handler receives GetToken as a
        // delegate rather than a token string, so it gets whatever token the settings hold when it
        // invokes the delegate, including tokens refreshed after this client was built.
        _apiClient = RestService.For<IEvdeVikApi>(new HttpClient(new AuthHttpClientHandler(GetToken, _loggingService))
        {
            BaseAddress = new Uri(_settingsService.BaseApiUrl),
            Timeout = timeout
        });
    }

    /// <summary>
    /// Gets the token from settings service instead of the original delegate storage, which was used only in memory and not stored, so could not be used with the app CloseApp.
    /// </summary>
    /// <returns></returns>
    private Task<string> GetToken()
    {
        // Reading through AccessToken on every call lets the retry that follows a refresh use the
        // token LoginWithRefreshToken just stored, without rebuilding the client.
        string token = AccessToken;

        _loggingService.LogInformation("[TOKEN ]Executing request with stored token");

        // The value is already in hand, so a completed task satisfies the asynchronous delegate
        // signature without awaiting anything.
        return Task.FromResult(token);
    }

    /// <summary>
    /// Gets the access token from settings service
    /// </summary>
    public string AccessToken => _settingsService.AuthAccessToken;

    /// <summary>
    /// Logs the in with credentials.
    /// </summary>
    /// <param name="loginCredentials">The login credentials.</param>
    /// <returns></returns>
    public async Task<LoginResultDto> LoginWithCredentials(LoginCredentialsDTO loginCredentials)
    {
        // Credential login passes checkUnauthorized as false, so a 401, for example from wrong
        // credentials, does not trigger a refresh-token login. It falls to the general catch in
        // AttemptAndRetry and the caller receives null.
        return await AttemptAndRetry<LoginResultDto>(async () =>
        {
            return await _apiClient.LoginWithCredentials(loginCredentials);
        },
        3, false);
    }

    /// <summary>
    /// Get new access token from api, with temp refresh token.
    /// </summary>
    /// <param name="loginToken"></param>
    /// <returns></returns>
    public async Task<SessionTokenDTO> LoginWithToken(LoginRefreshTokenDTO loginToken)
    {
        // checkUnauthorized must stay false here. LoginWithRefreshToken calls this method from
        // inside the 401 retry handler, and enabling the refresh path would let a rejected refresh
        // token start another refresh login within it.
        return await AttemptAndRetry<SessionTokenDTO>(async () =>
        {
            return await _apiClient.LoginWithToken(loginToken);
        },
        3, false);
    }

    /// <summary>
    /// Gets the session user.
    /// </summary>
    /// <returns></returns>
    public async Task<UserDTO> GetSessionUser()
    {
        // Uses the defaults: up to three network retries, plus the 401 refresh path when a refresh
        // token is stored. Like every wrapper, it returns null instead of throwing when all
        // attempts fail.
        return await AttemptAndRetry<UserDTO>(async () =>
        {
            return await _apiClient.GetSessionUser();
        });
    }

    /// <summary>
    /// Gets the user.
    /// </summary>
    /// <param name="userId">The user id.</param>
    /// <returns></returns>
    public async Task<UserDTO> GetUser(long userId)
    {
        return await AttemptAndRetry<UserDTO>(async () =>
        {
            return await _apiClient.GetUser(userId);
        });
    }

    /// <summary>
    /// Gets the employee.
    /// </summary>
    /// <param name="employeeId">The employee id.</param>
    /// <returns></returns>
    public async Task<EmployeeDTO> GetEmployee(long employeeId)
    {
        return await AttemptAndRetry<EmployeeDTO>(async () =>
        {
            return await _apiClient.GetEmployee(employeeId);
        });
    }

    /// <summary>
    /// Gets the employees.
    /// </summary>
    /// <returns></returns>
    public async Task<List<EmployeeDTO>> GetEmployees()
    {
        return await AttemptAndRetry<List<EmployeeDTO>>(async () =>
        {
            return await _apiClient.GetEmployees();
        });
    }

    /// <summary>
    /// Gets the mobile rights.
    /// </summary>
    /// <returns></returns>
    public async Task<List<string>> GetMobileRights()
    {
        return await AttemptAndRetry<List<string>>(async () =>
        {
            return await _apiClient.GetMobileRights();
        });
    }

    /// <summary>
    /// Gets the mobile object rights.
    /// </summary>
    /// <param name="objectType">Type of the object.</param>
    /// <param name="objectId">The object identifier.</param>
    /// <returns></returns>
    public async Task<List<string>> GetMobileObjectRights(string objectType = null, long? objectId = null)
    {
        return await AttemptAndRetry<List<string>>(async () =>
        {
            return await _apiClient.GetMobileObjectRights(objectType, objectId);
        });
    }

    /// <summary>
    /// Gets the active software modules.
    /// </summary>
    /// <param name="objectType">Type of the object.</param>
    /// <param name="objectId">The object identifier.</param>
    /// <returns></returns>
    public async Task<List<string>> GetActiveSoftwareModules(string objectType = null, long? objectId = null)
    {
        return await AttemptAndRetry<List<string>>(async () =>
        {
            return await _apiClient.GetActiveSoftwareModules(objectType, objectId);
        });
    }

    /// <summary>
    /// Gets the signal definitions.
    /// </summary>
    /// <param name="accountId">The account identifier.</param>
    /// <returns></returns>
    public async Task<List<SignalDefinitionDto>> GetSignalDefinitions(int accountId = 0)
    {
        return await AttemptAndRetry<List<SignalDefinitionDto>>(async () =>
        {
            return await _apiClient.GetSignalDefinitions(accountId);
        });
    }

    /// <summary>
    /// Get all equipments (vehicles) of a group node in the fleet. Set the group id to 0 to get all equipments.
    /// </summary>
    /// <param name="groupId">ID of the group node, 0 returns all.</param>
    /// <param name="hasDeviceOnly">if set to <c>true</c> [has device only].</param>
    /// <returns></returns>
    public async Task<List<EquipmentDTO>> GetFleet(long groupId, bool hasDeviceOnly)
    {
        return await AttemptAndRetry<List<EquipmentDTO>>(async () =>
        {
            return await _apiClient.GetFleet(groupId, hasDeviceOnly);
        });
    }

    /// <summary>
    /// Get one specific equipment, with all details.
    /// </summary>
    /// <param name="equipmentId"></param>
    /// <param name="numRetries"></param>
    /// <returns></returns>
    public async Task<EquipmentDTO> GetEquipment(long equipmentId, int numRetries)
    {
        // numRetries sets only the network retry count. A value of 0 gives a single attempt; 2
        // gives up to three attempts, with waits of 2 and 4 seconds. A negative value makes Polly
        // throw while the policy is built, and the general catch turns that into a null result.
        // The 401 refresh path still allows its two extra runs either way.
        return await AttemptAndRetry<EquipmentDTO>(async () =>
        {
            return await _apiClient.GetEquipment(equipmentId);
        },
        numRetries);
    }

    /// <summary>
    /// Get all equipmetns of a group
    /// </summary>
    /// <param name="groupId"></param>
    /// <param name="mustHaveDevice"></param>
    /// <returns></returns>
    public async Task<List<EquipmentDTO>> GetEquipments(int groupId, bool mustHaveDevice)
    {
        return await AttemptAndRetry<List<EquipmentDTO>>(async () =>
        {
            return await _apiClient.GetEquipments(groupId, mustHaveDevice);
        });
    }

    /// <summary>
    /// Get all administrations (vehicles) of a group node in the fleet. Set the group id to 0 to get all equipments.
    /// </summary>
    /// <param name="groupId">ID of the group node, 0 returns all.</param>
    /// <param name="mustHaveDevice"><c>true</c> to get only equipments that have an assigned device.</param>
    /// <param name="accountId"></param>
    /// <param name="administrationType"></param>
    /// <returns></returns>
    public async Task<List<BaseAdministrationDTO>> GetBaseAdministrations(long groupId, bool mustHaveDevice, long accountId, AdministrationTypeDTO administrationType)
    {
        return await AttemptAndRetry<List<BaseAdministrationDTO>>(async () =>
        {
            return await _apiClient.GetBaseAdministrations(groupId, mustHaveDevice, accountId, administrationType);
        });
    }

    /// <summary>
    /// Gets the last trip before the specified date.
    /// </summary>
    /// <param name="administrationId"></param>
    /// <param name="lastLoadedDate">The last loaded date.</param>
    /// <param name="includeCorrectionTrips"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<RideDTO> GetLastTripBeforeDate(long administrationId, DateTime lastLoadedDate, bool? includeCorrectionTrips, CancellationToken cancellationToken)
    {
        return await AttemptAndRetry<RideDTO>(async () =>
        {
            // The caller's token goes into the Refit call, so cancelling surfaces as a
            // TaskCanceledException, which the network policy does not retry. AttemptAndRetry
            // catches it, returns null instead of rethrowing, and checks connectivity, which may
            // log the user out.
            return await _apiClient.GetLastTripBeforeDate(administrationId, lastLoadedDate, includeCorrectionTrips, cancellationToken);
        });
    }

    /// <summary>
    /// Gets the last trip of an administration, correction trips included.
    /// </summary>
    public Task<RideDTO> GetLastTrip(long administrationId, CancellationToken cancellationToken) =>
        GetLastTripBeforeDate(administrationId, DateTime.Now, true, cancellationToken);

    /// <summary>
    /// Gets the trip detail.
    /// </summary>
    /// <param name="id">The id of the trip.</param>
    /// <param name="extendedInfo">if set to <c>true</c>[extended information] .</param>
    /// <returns></returns>
    public async Task<RideDTO> GetTrip(long id, bool extendedInfo)
    {
        return await AttemptAndRetry<RideDTO>(async () =>
        {
            return await _apiClient.GetTrip(id, extendedInfo);
        });
    }

    /// <summary>
    /// Gets the administration trips.
    /// </summary>
    /// <param name="id">The identifier.</param>
    /// <param name="from">From.</param>
    /// <param name="to">To.</param>
    /// <param name="extendedInfo">if set to <c>true</c> [extended information].</param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<List<RideDTO>> GetAdministrationTrips(long id, DateTime from, DateTime to, bool extendedInfo, CancellationToken cancellationToken)
    {
        return await AttemptAndRetry<List<RideDTO>>(async () =>
        {
            return await _apiClient.GetAdministrationTrips(id, from, to, extendedInfo, cancellationToken);
        });
    }

    /// <summary>
    /// Gets the employee trips.
    /// </summary>
    /// <param name="id">The identifier.</param>
    /// <param name="from">From.</param>
    /// <param name="to">To.</param>
    /// <param name="extendedInfo">if set to <c>true</c> [extended information].</param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<List<RideDTO>> GetEmployeeTrips(long id, DateTime from, DateTime to, bool extendedInfo, CancellationToken cancellationToken)
    {
        return await AttemptAndRetry<List<RideDTO>>(async () =>
        {
            return await _apiClient.GetEmployeeTrips(id, from, to, extendedInfo, cancellationToken);
        });
    }

    /// <summary>
    /// Gets the last trip of administrations.
    /// </summary>
    /// <param name="administrationIdList">The administration id list.</param>
    /// <param name="minDate">The minimum date.</param>
    /// <returns></returns>
    public async Task<Dictionary<long, RideDTO>> GetLastTripOfAdministrations(IEnumerable<long> administrationIdList, DateTime? minDate = null)
    {
        return await AttemptAndRetry<Dictionary<long, RideDTO>>(async () =>
        {
            // Newtonsoft converts the JSON object's property names into long keys. A non-numeric
            // key makes deserialization throw, and the call then returns null.
            return await _apiClient.GetLastTripOfAdministrations(administrationIdList, minDate);
        });
    }

    /// <summary>
    /// Gets the last trip before a certain datetime.
    /// </summary>
    /// <param name="employeeId">The employee id.</param>
    /// <param name="to">To.</param>
    /// <param name="includeCorrectionTrips"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<RideDTO> GetLastEmployeeTripBefore(long employeeId, DateTime to, bool? includeCorrectionTrips, CancellationToken cancellationToken)
    {
        return await AttemptAndRetry<RideDTO>(async () =>
        {
            return await _apiClient.GetLastEmployeeTripBeforeDate(employeeId, to, includeCorrectionTrips, cancellationToken);
        });
    }

    /// <summary>
    /// Gets the trip types.
    /// </summary>
    /// <returns></returns>
    public async Task<List<TripTypeDTO>> GetTripTypes()
    {
        return await AttemptAndRetry<List<TripTypeDTO>>(async () =>
        {
            return await _apiClient.GetTripTypes();
        });
    }

    /// <summary>
    /// Sets the type of the trip.
    /// </summary>
    /// <param name="tripType">Type of the trip.</param>
    /// <returns></returns>
    public async Task<HttpResponseMessage> SetTripType(SetTripTypeDto tripType)
    {
        return await AttemptAndRetry<HttpResponseMessage>(async () =>
        {
            // HttpResponseMessage results skip deserialization and reach the caller exactly as the
            // client returned them, so the caller must inspect the status itself. Null means every
            // attempt failed.
            return await _apiClient.SetTripType(tripType);
        });
    }

    /// <summary>
    /// Gets the users paged.
    /// </summary>
    /// <param name="query">The query.</param>
    /// <param name="page">The page.</param>
    /// <param name="pageSize">Size of the page.</param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<List<UserDTO>> GetUsersPaged(string query, int page, int pageSize, CancellationToken cancellationToken)
    {
        return await AttemptAndRetry<List<UserDTO>>(async () =>
        {
            // The paging values are forwarded unchanged. As with the trip calls, cancelling
            // through the token returns null rather than throwing.
            return await _apiClient.GetUsersPaged(query, page, pageSize, cancellationToken);
        });
    }

    /// <summary>
    /// Updates the trip.
    /// </summary>
    /// <param name="trip">The trip.</param>
    /// <returns></returns>
    public async Task<HttpResponseMessage> UpdateTrip(RideDTO trip)
    {
        return await AttemptAndRetry<HttpResponseMessage>(async () =>
        {
            return await _apiClient.SaveTrip(trip);
        });
    }

    /// <summary>
    /// Save correction trip 
    /// </summary>
    /// <param name="ride"></param>
    /// <returns></returns>
    public async Task<HttpResponseMessage> CreateCorrectionTrip(CorrectionTripDTO ride)
    {
        return await AttemptAndRetry<HttpResponseMessage>(async () =>
        {
            return await _apiClient.CreateCorrectionTrip(ride);
        });
    }

    /// <summary>
    /// Gets Total distance travelled by administration and employee in a year
    /// </summary>
    /// <param name="year"></param>
    /// <param name="equipmentId"></param>
    /// <returns></returns>
    public async Task<EmployeeTotalDistanceDto> GetEmployeeTotalDistance(int year, long equipmentId)
    {
        return await AttemptAndRetry<EmployeeTotalDistanceDto>(async () =>
        {
            return await _apiClient.GetEmployeeTotalDistance(year, equipmentId);
        });
    }

    /// <summary>
    /// Get total distance traveled in kilometers with by the administration
    /// </summary>
    /// <param name="year"></param>
    /// <param name="administrationId"></param>
    /// <returns></returns>
    public async Task<EquipmentTotalDistanceDto> GetEquipmentTotalDistance(int year, long administrationId)
    {
        return await AttemptAndRetry<EquipmentTotalDistanceDto>(async () =>
        {
            return await _apiClient.GetEquipmentTotalDistance(year, administrationId);
        });
    }

    /// <summary>
    /// Gets all administrations of a group.
    /// </summary>
    /// <param name="groupId">The group id.</param>
    /// <param name="hasDeviceOnly">if set to <c>true</c> [has device only].</param>
    /// <param name="cacheExpiration">The cache expiration.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns></returns>
    public async Task<List<Administration>> GetAdministrations(long groupId, bool hasDeviceOnly, TimeSpan? cacheExpiration = null, CancellationToken? cancellationToken = null)
    {
        return await AttemptAndRetry<List<Administration>>(async () =>
        {
            return await _apiClient.GetAdministrations(groupId, hasDeviceOnly, cancellationToken);
        });
    }

    /// <summary>
    /// Get specific administration with all details.
    /// </summary>
    /// <param name="id">The id of the administration.</param>
    /// <param name="cacheExpiration">The cache expiration.</param>
    /// <returns></returns>
    public async Task<Administration> GetAdministration(long id, TimeSpan? cacheExpiration = null)
    {
        // Written as a one-line lambda, but it follows the same retry and default-on-failure path
        // as the other wrappers.
        return await AttemptAndRetry<Administration>(async () => { return await _apiClient.GetAdministration(id); });
    }

    /// <summary>
    /// Save new equipment.
    /// </summary>
    /// <param name="equipment">The equipment.</param>
    /// <returns></returns>
    public async Task<long> SaveNewEquipment(EquipmentDTO equipment)
    {
        return await AttemptAndRetry<long>(async () =>
        {
            // A failed save returns 0, the default of long, rather than throwing.
            return await _apiClient.SaveNewEquipment(equipment);
        });
    }

    /// <summary>
    /// Updates the equipment.
    /// </summary>
    /// <param name="equipment">The equipment.</param>
    /// <returns></returns>
    public async Task<EquipmentDTO> UpdateEquipment(EquipmentDTO equipment)
    {
        return await AttemptAndRetry<EquipmentDTO>(async () =>
        {
            return await _apiClient.UpdateEquipment(equipment);
        });
    }

    /// <summary>
    /// Saves the administration.
    /// </summary>
    /// <param name="administration">The administration.</param>
    /// <returns></returns>
    public async Task<Administration> SaveAdministration(Administration administration)
    {
        return await AttemptAndRetry<Administration>(async () =>
        {
            return await _apiClient.SaveAdministration(administration);
        });
    }

    /// <summary>
    /// Gets the vehicle inspection custom sheets.
    /// </summary>
    /// <param name="accountId"></param>
    /// <returns></returns>
    public async Task<List<VehicleInspectionCustomSheetDTO>> GetVehicleInspectionCustomSheets(long accountId = 0)
    {
        return await AttemptAndRetry<List<VehicleInspectionCustomSheetDTO>>(async () =>
        {
            // The request always lists all four applicable vehicle types, so this side never
            // narrows sheets by vehicle type; only accountId varies.
            return await _apiClient.GetVehicleInspectionCustomSheets(accountId, new VehicleInspectionSheetApplicableVehicleType[] { VehicleInspectionSheetApplicableVehicleType.TruckAndTrailer, VehicleInspectionSheetApplicableVehicleType.LightVehicle, VehicleInspectionSheetApplicableVehicleType.Equipment, VehicleInspectionSheetApplicableVehicleType.Bike });
        });
    }

    /// <summary>
    /// Gets the inspection items.
    /// </summary>
    /// <param name="inspectionId"></param>
    /// <param name="culture"></param>
    /// <returns></returns>
    public async Task<List<ExistingVehicleInspectionItemResultDto>> GetInspectionItems(long inspectionId, string culture)
    {
        return await AttemptAndRetry<List<ExistingVehicleInspectionItemResultDto>>(async () =>
        {
            return await _apiClient.GetInspectionItems(inspectionId, culture);
        });
    }

    /// <summary>
    /// News the vehicle inspection.
    /// </summary>
    /// <param name="newVehicleInspection">The new vehicle inspection.</param>
    /// <returns></returns>
    public async Task<ExistingVehicleInspectionItemResultDto> NewVehicleInspection(NewVehicleInspectionDto newVehicleInspection)
    {
        return await AttemptAndRetry<ExistingVehicleInspectionItemResultDto>(async () =>
        {
            return await _apiClient.NewVehicleInspection(newVehicleInspection);
        });
    }

    /// <summary>
    /// Updates the inspection item.
    /// </summary>
    /// <param name="updatedVehicleInspectionItemResultDto"></param>
    /// <returns></returns>
    public async Task<HttpResponseMessage> UpdateInspectionItem(UpdatedVehicleInspectionItemResultDto updatedVehicleInspectionItemResultDto)
    {
        return await AttemptAndRetry<HttpResponseMessage>(async () =>
        {
            return await _apiClient.UpdateInspectionItem(updatedVehicleInspectionItemResultDto);
        });
    }

    /// <summary>
    /// Uploads the inspection item attachments.
    /// </summary>
    /// <param name="updatedVehicleInspectionItemResultDto"></param>
    /// <returns></returns>
    public async Task<HttpResponseMessage> UploadInspectionItemAttachments(VehicleInspectionItemResultAttachmentsDto updatedVehicleInspectionItemResultDto)
    {
        return await AttemptAndRetry<HttpResponseMessage>(async () =>
        {
            return await _apiClient.UploadInspectionItemAttachments(updatedVehicleInspectionItemResultDto);
        });
    }

    /// <summary>
    /// Sends the inspection signature.
    /// </summary>
    /// <param name="inspectionId"></param>
    /// <param name="signature"></param>
    /// <returns></returns>
    public async Task<HttpResponseMessage> SendInspectionSignature(long inspectionId, UpdatedVehicleInspectionSignatureDto signature)
    {
        return await AttemptAndRetry<HttpResponseMessage>(async () =>
        {
            return await _apiClient.SendInspectionSignature(inspectionId, signature);
        });
    }

    /// <summary>
    /// Gets the last vehicle inspection results.
    /// </summary>
    /// <param name="signedOnOrBeforeDate">The signed on or before date.</param>
    /// <param name="skip">The skip.</param>
    /// <param name="take"></param>
    /// <param name="administrationId"></param>
    /// <param name="administrationRegistrationNumber"></param>
    /// <returns></returns>
    public async Task<List<ExistingVehicleInspectionDto>> GetLastVehicleInspectionResults(DateTime? signedOnOrBeforeDate, int skip, int take, long? administrationId = null, string administrationRegistrationNumber = null)
    {
        return await AttemptAndRetry<List<ExistingVehicleInspectionDto>>(async () =>
        {
            return await _apiClient.GetLastVehicleInspectionResults(signedOnOrBeforeDate, skip, take, administrationId, administrationRegistrationNumber);
        });
    }

    /// <summary>
    /// Gets the inspection report.
    /// </summary>
    /// <param name="inspectionId"></param>
    /// <returns></returns>
    public async Task<ReportResultDTO> GetInspectionReport(long inspectionId)
    {
        return await AttemptAndRetry<ReportResultDTO>(async () =>
        {
            return await _apiClient.GetInspectionReport(inspectionId);
        });
    }

    /// <summary>
    /// Creates the vehicle without device.
    /// </summary>
    /// <param name="administration"></param>
    /// <returns></returns>
    public async Task<Administration> CreateVehicleWithoutDevice(Administration administration)
    {
        return await AttemptAndRetry<Administration>(async () =>
        {
            return await _apiClient.CreateVehicleWithoutDevice(administration);
        });
    }

    /// <summary>
    /// Gets the points of interest.
    /// </summary>
    /// <param name="accountId">The account identifier.</param>
    /// <returns></returns>
    public async Task<List<PointOfInterestDTO>> GetPointsOfInterest(long accountId = 0)
    {
        return await AttemptAndRetry<List<PointOfInterestDTO>>(async () =>
        {
            return await _apiClient.GetPointsOfInterest(accountId);
        });
    }

    /// <summary>
    /// Attempts requests and retries by logging in with refresh token.
    /// </summary>
    /// <typeparam name="TData">The type of the data.</typeparam>
    /// <param name="apiRequest"></param>
    /// <param name="numRetries"></param>
    /// <param name="membername">The calling method name.</param>
    /// <param name="checkUnauthorized">Only check for unauthorized when calling api's which need a token</param>
    /// <returns></returns>
    private async Task<TData> AttemptAndRetry<TData>(Func<Task<HttpResponseMessage>> apiRequest, int numRetries = 3, bool checkUnauthorized = true, [CallerMemberName] string membername = "") where TData : new()
    {
        // Declared outside the try so the catch blocks can log the request URL. It stays null
        // until the policy run has returned, so the URL appears only for failures while reading or
        // deserializing the body.
        HttpResponseMessage response = null;

        // Every failure inside this block is caught below, so callers never see an exception from
        // an API call, only a default value.
        try
        {
            // When there is 401 unauthorized retry, otherwise use generic policy (timeout retries)
            // (Refit 16 wraps the handler's HttpRequestException in an ApiRequestException, hence HandleInner.)
            var unauthorizedRetryPolicy = Policy
                 .HandleInner<HttpRequestException>(ex => ex.StatusCode == HttpStatusCode.Unauthorized)
                 .RetryAsync(2, async (exception, retryCount) =>
                 {
                     // Runs before each of the up to two 401 retries. The handle filter already
                     // guarantees a 401, so both checks always pass here. The refresh result is
                     // only logged: the retry happens either way, so a failed refresh leads to
                     // another 401 and, after the second retry, to the general catch.
                     if (exception is HttpRequestException httpExc)
                     {
                         if (httpExc.StatusCode == HttpStatusCode.Unauthorized)
                         {
                             _loggingService.LogWarning(exception, $"[{membername}][LOGIN] [RETRY] Unauthorized! Trying to login with refresh token!");

                             // A successful refresh writes the new access token to settings, and
                             // GetToken reads it on the next attempt.
                             if (await LoginWithRefreshToken())
                             {
                                 _loggingService.LogInformation($"[{membername}][LOGIN] [RETRY] Successfully logged in with refresh token!");
                             }
                             else
                             {
                                 _loggingService.LogError(exception, $"[{membername}][LOGIN] [RETRY] <{membername}>: Could not login with refresh token! Refit API error code 401: Unauthorized.");
                             }
                         }
                     }
                 });

            // Retries WebExceptions and HttpRequestExceptions other than 401, waiting 2^n seconds
            // before retry n. With numRetries 3 that is waits of 2, 4 and 8 seconds, four attempts
            // in all. A TaskCanceledException, including an HttpClient timeout, is not handled and
            // ends the run at once.
            var timeoutRetryPolicy = Policy
                .HandleInner<HttpRequestException>(ex => ex.StatusCode != HttpStatusCode.Unauthorized)
                .OrInner<WebException>()
                .WaitAndRetryAsync(numRetries, (attemptNumber) => TimeSpan.FromSeconds(Math.Pow(2, attemptNumber)));

            // In the wrap, the 401 policy is outer and the network policy inner. A 401 passes
            // through the inner policy untouched; the outer one refreshes the token and reruns the
            // whole inner sequence. A run can therefore make up to 3 × (numRetries + 1) attempts,
            // for example 12 with the default of 3.
            IAsyncPolicy retryPolicy;

            // Only login with refresh token when there is one available
            if (checkUnauthorized && !string.IsNullOrEmpty(_settingsService.AuthRefreshToken))
            {
                // Combined policy: based on exception it will do normal retry or retry login
                retryPolicy = unauthorizedRetryPolicy.WrapAsync(timeoutRetryPolicy);
            }
            else
            {
                // Without a stored refresh token, or for the login calls, a 401 is not retried and
                // goes straight to the general catch.
                retryPolicy = timeoutRetryPolicy;
            }

            // ConfigureAwait(false) lets the rest of the method, including deserialization,
            // continue off the captured context, so the UI work in CheckNetworkAccess is
            // dispatched to the main thread explicitly.
            response = await retryPolicy.ExecuteAsync(async () =>
            {
                return await apiRequest();
            }).ConfigureAwait(false);

            // The double cast through object is needed because a generic TData cannot be converted
            // to HttpResponseMessage directly.
            if (typeof(TData) == typeof(HttpResponseMessage))
            {
                // No object needs to be returned
                return (TData)(object)response;
            }

            // Return object
            var data = JsonConvert.DeserializeObject<TData>(await response.Content.ReadAsStringAsync());

            // A body holding JSON null gives null for reference types. Malformed JSON throws and
            // lands in the general catch.
            return data;
        }
        catch (TaskCanceledException tcEx)
        {
            // Reached both when the caller cancels and when the 10-second HttpClient timeout
            // expires, since both raise TaskCanceledException.
            _loggingService.LogWarning(tcEx, $"<{membername}> Task canceled by user, url= {response?.RequestMessage?.RequestUri}");

            // If the device has lost internet access, this logs the user out; otherwise it has no
            // effect.
            CheckNetworkAccess<TData>();
        }
        catch (ApplicationException appEx)
        {
            // This branch does not check connectivity, so it never triggers the logout.
            _loggingService.LogError(appEx, $"<{membername}> Failed after retry, url= {response?.RequestMessage?.RequestUri}");
        }
        catch (Exception e)
        {
            // Catches everything else: 401s that were not retried or could no longer be retried,
            // exhausted network retries, and JSON errors.
            _loggingService.LogError(e, $"<{membername}> Error while processing response.");

            CheckNetworkAccess<TData>();
        }

        // Reached only from the catch blocks. It gives null for reference types and 0 for long,
        // which is how callers detect failure.
        return default(TData);
    }

    /// <summary>
    /// Checks for network access and show snackbar with message
    /// </summary>
    private void CheckNetworkAccess<TData>() where TData : new()
    {
        // Only the Internet state counts as online. None, Local, ConstrainedInternet and Unknown
        // all trigger the logout.
        var networkAccess = Microsoft.Maui.Networking.Connectivity.Current.NetworkAccess;

        if (networkAccess != Microsoft.Maui.Networking.NetworkAccess.Internet)
        {
            // The services are resolved from the service locator at call time rather than
            // injected, and the lambda below captures them.
            ISessionService sessionService = ServiceLocator.Current.GetService<ISessionService>();
            INavigationService navigationService = ServiceLocator.Current.GetService<INavigationService>();

            // Queued on the main thread and not awaited, so AttemptAndRetry returns its default
            // value before the logout runs. The steps run in order: end the session, switch to the
            // login container, then show the snackbar.
            Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(async () =>
            {
                _loggingService.LogError("Request failed because of no internet connection, Logging out user!");

                await sessionService.Logout();

                await navigationService.SwitchSelectedRootContainer(NavigationContainer.Login);

                await _dialogService.ShowSnackbar(AppResources.NoInternetMessage);
            });
        }
    }

    /// <summary>
    /// Validate refresh token and store new access/session token.
    /// </summary>
    private async Task<bool> LoginWithRefreshToken()
    {
        // check if refresh token is stored
        if (_settingsService.AuthRefreshToken == null)
        {
            // Only null is checked here. AttemptAndRetry enables this path only when the refresh
            // token is non-empty, so an empty token never reaches this point from there.
            _loggingService.LogInformation(message: "[LOGIN] No refresh token stored, so not possible to login!");

            return false;
        }

        _loggingService.LogInformation("Base API URL: " + _settingsService.BaseApiUrl);

        // Use refresh token to retrieve new access token/session token
        var sessionTokenDTO = await LoginWithToken(new LoginRefreshTokenDTO { ClientId = _settingsService.ClientId, ClientSecret = _settingsService.ClientSecret, GrantType = "refresh_token", RefreshToken = _settingsService.AuthRefreshToken });

        // LoginWithToken returns null on any failure, including a rejected refresh token, because
        // AttemptAndRetry swallows the exception. The request uses the refresh_token grant with
        // the stored client id and secret.
        if (sessionTokenDTO != null)
        {
            _loggingService.LogInformation(message: "[LOGIN] Logged in with refreshtoken!");

            // The full session token response is kept as JSON in SecureStorage under the ClientId
            // key, alongside the individual tokens stored in settings.
            string json = JsonConvert.SerializeObject(sessionTokenDTO);

            // Writing the access token here is what lets the retry succeed, because GetToken reads
            // it on the next request. The refresh token is replaced too, so later refreshes send
            // the new one.
            _settingsService.AuthAccessToken = sessionTokenDTO.AccessToken;
            _settingsService.AuthRefreshToken = sessionTokenDTO.RefreshToken;

            // The settings already hold the new tokens at this point. If SetAsync throws, the
            // exception leaves this method inside the Polly retry handler and is caught by the
            // general catch in AttemptAndRetry.
            await SecureStorage.SetAsync(_settingsService.ClientId, json);

            _loggingService.LogInformation("Stored new access/session tokens successfully.");

            return true;
        }

        _loggingService.LogError("Error Could not retrieve refresh tokens from api!");

        return false;
    }
}
