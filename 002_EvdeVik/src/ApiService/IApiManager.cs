/*
 * Declares the asynchronous client surface the app calls against its backend. It covers login by
 * credentials or by refresh token, rights and module queries, users and employees, fleet and
 * administrations, trips and trip types, distance totals, vehicle inspections and points of
 * interest. Reads return DTOs or lists, while several writes return the raw HttpResponseMessage
 * and leave status checks to the caller. Optional ids and filters default to 0 or null, and their
 * meaning is set by the implementation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using EvdeVik.ApiService.Dto;
using EvdeVik.ApiService.Dto.Session;
using EvdeVik.Models;
using EvdeVik.Models.VehicleInspection;

namespace EvdeVik.ApiService;

public interface IApiManager
{
    /// <summary>
    /// It is synchronous and returns nothing, so callers cannot await it or learn whether it
    /// succeeded.
    /// </summary>
    void Reconnect();
    Task<LoginResultDto> LoginWithCredentials(LoginCredentialsDTO loginCredentials);
    /// <summary>
    /// It returns only the base session token, whereas credential login returns LoginResultDto with
    /// the token type, expiry and result kind.
    /// </summary>
    Task<SessionTokenDTO> LoginWithToken(LoginRefreshTokenDTO loginRefreshToken);
    Task<List<string>> GetMobileRights();
    Task<List<string>> GetMobileObjectRights(string objectType = null, long? objectId = null);
    Task<List<string>> GetActiveSoftwareModules(string objectType = null, long? objectId = null);
    Task<UserDTO> GetSessionUser();
    Task<UserDTO> GetUser(long userId);
    Task<EmployeeDTO> GetEmployee(long employeeId);
    Task<List<EmployeeDTO>> GetEmployees();
    Task<List<SignalDefinitionDto>> GetSignalDefinitions(int accountId = 0);
    Task<List<EquipmentDTO>> GetFleet(long groupId = 0, bool hasDeviceOnly = false);
    /// <summary>
    /// numRetries defaults to 3, and how the retries run is up to the implementation.
    /// </summary>
    Task<EquipmentDTO> GetEquipment(long equipmentId, int numRetries = 3);
    Task<List<BaseAdministrationDTO>> GetBaseAdministrations(long groupId, bool mustHaveDevice, long accountId,
        AdministrationTypeDTO administrationType);

    Task<RideDTO> GetLastTripBeforeDate(long administrationId, DateTime lastLoadedDate, bool? includeCorrectionTrips = null,
        CancellationToken cancellationToken = default);

    Task<RideDTO> GetLastTrip(long administrationId, CancellationToken cancellationToken);

    Task<RideDTO> GetTrip(long id, bool extendedInfo);
    Task<List<RideDTO>> GetAdministrationTrips(long id, DateTime from, DateTime to, bool extendedInfo, CancellationToken cancellationToken);
    Task<List<RideDTO>> GetEmployeeTrips(long id, DateTime from, DateTime to, bool extendedInfo, CancellationToken cancellationToken);
    /// <summary>
    /// The result is keyed by administration id; the id list and minDate may be null.
    /// </summary>
    Task<Dictionary<long, RideDTO>> GetLastTripOfAdministrations(IEnumerable<long> administrationIdList = null, DateTime? minDate = null);
    Task<RideDTO> GetLastEmployeeTripBefore(long employeeId, DateTime to, bool? includeCorrectionTrips = null, CancellationToken cancellationToken = default);
    Task<List<TripTypeDTO>> GetTripTypes();
    /// <summary>
    /// It takes the trip id and ride type wrapped in SetTripTypeDto and returns the raw HTTP
    /// response for the caller to check.
    /// </summary>
    Task<HttpResponseMessage> SetTripType(SetTripTypeDto tripType);
    Task<HttpResponseMessage> UpdateTrip(RideDTO trip);
    Task<List<UserDTO>> GetUsersPaged(string query, int page, int pageSize, CancellationToken cancellationToken);
    Task<HttpResponseMessage> CreateCorrectionTrip(CorrectionTripDTO ride);
    /// <summary>
    /// Both total-distance calls take a calendar year, and the employee result may also carry a
    /// mobility-norm private distance.
    /// </summary>
    Task<ApiService.Dto.Trips.EmployeeTotalDistanceDto> GetEmployeeTotalDistance(int year, long equipmentId);
    Task<ApiService.Dto.Trips.EquipmentTotalDistanceDto> GetEquipmentTotalDistance(int year, long administrationId);
    /// <summary>
    /// Unlike the trip queries, the CancellationToken here is nullable, and a cache expiration span
    /// can be passed.
    /// </summary>
    Task<List<Administration>> GetAdministrations(long groupId = 0, bool hasDeviceOnly = false, TimeSpan? cacheExpiration = null, CancellationToken? cancellationToken = null);
    Task<Administration> GetAdministration(long id, TimeSpan? cacheExpiration = null);
    Task<List<EquipmentDTO>> GetEquipments(int groupId = 0, bool mustHaveDevice = false);
    Task<long> SaveNewEquipment(EquipmentDTO equipment);
    Task<EquipmentDTO> UpdateEquipment(EquipmentDTO equipment);
    Task<Administration> SaveAdministration(Administration administration);
    Task<List<ExistingVehicleInspectionItemResultDto>> GetInspectionItems(long inspectionId, string culture = null);
    Task<ExistingVehicleInspectionItemResultDto> NewVehicleInspection(NewVehicleInspectionDto newVehicleInspection);
    Task<HttpResponseMessage> UpdateInspectionItem(UpdatedVehicleInspectionItemResultDto updatedVehicleInspectionItemResultDto);
    Task<HttpResponseMessage> UploadInspectionItemAttachments(VehicleInspectionItemResultAttachmentsDto updatedVehicleInspectionItemResultDto);
    Task<HttpResponseMessage> SendInspectionSignature(long inspectionId, UpdatedVehicleInspectionSignatureDto signature);
    Task<List<VehicleInspectionCustomSheetDTO>> GetVehicleInspectionCustomSheets(long accountId = 0);

    /// <summary>
    /// Results are paged with skip and take, and the optional administration id and registration
    /// number narrow the query.
    /// </summary>
    Task<List<ExistingVehicleInspectionDto>> GetLastVehicleInspectionResults(DateTime? to, int skip, int take,
        long? administrationId = null, string administrationRegistrationNumber = null);

    Task<ReportResultDTO> GetInspectionReport(long inspectionId);
    Task<Administration> CreateVehicleWithoutDevice(Administration administration);
    Task<List<PointOfInterestDTO>> GetPointsOfInterest(long accountId = 0);
}
