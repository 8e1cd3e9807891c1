/*
 * Declares the Refit client for an API whose routes are mostly controller/action paths with
 * arguments in query strings. Version, app-version and login calls carry no Authorization header.
 * Every other method is marked [Headers("Authorization: Bearer")], and Refit can complete that
 * header per request from the AuthorizationHeaderValueGetter in its settings. Most payloads are
 * marked [Body] and serialized by Refit's configured content serializer. Every method except
 * GetVersion returns the raw HttpResponseMessage, leaving status and content handling to callers.
 * Several parameters default to null or zero so callers may omit them.
 */
using EvdeVik.ApiService.Dto.Signals;
using EvdeVik.ApiService.Dto;
using EvdeVik.Models;
using EvdeVik.Models.VehicleInspection;
using Refit;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using EvdeVik.ApiService.Dto.Session;
using static System.Net.WebRequestMethods;
using System.Collections.Generic;

namespace EvdeVik.ApiService.DataAccess
{
    public interface IEvdeVikApi
    {
        /// <summary>
        /// Declared as Task&lt;string&gt;, so Refit reads the response body as text. Refit normally
        /// reports a non-success status here as an ApiException rather than returning it.
        /// </summary>
        [Get("/version/info")]
        Task<string> GetVersion();

        /// <summary>
        /// The version DTO is marked [Body], so it is serialized into the POST content instead of
        /// the URL.
        /// </summary>
        [Post("/Apps/GetVersionValid")]
        Task<HttpResponseMessage> GetAppVersionValid([Body] AppVersionDTO appVersion);

        [Post("/session/login")]
        public Task<HttpResponseMessage> LoginWithCredentials([Body] LoginCredentialsDTO loginCredentials);

        /// <summary>
        /// Exchanges the DTO in the request body for a login response. Like LoginWithCredentials,
        /// it runs before any bearer header is available.
        /// </summary>
        [Post("/session/token")]
        public Task<HttpResponseMessage> LoginWithToken([Body] LoginRefreshTokenDTO loginRefreshToken);

        /// <summary>
        /// The header value holds only the scheme word. A token is added only if Refit's
        /// authorization hook is configured for the client.
        /// </summary>
        [Get("/users/GetSessionUser")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetSessionUser();

        [Get("/Users/Get/{userId}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetUser(long userId);

        [Get("/Employee/Get/{employeeId}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetEmployee(long employeeId);

        [Get("/Employee/GetEmployees")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetEmployees();

        [Get("/authorization/GetMobileRights")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetMobileRights();

        /// <summary>
        /// Same rights lookup as GetMobileRights, narrowed by an optional object scope. Both query
        /// values default to null, so either can be omitted in the call.
        /// </summary>
        [Get("/authorization/GetMobileRights?objectType={objectType}&objectId={objectId}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetMobileObjectRights(string objectType = null, long? objectId = null);

        /// <summary>
        /// Takes the same optional object scope as GetMobileObjectRights, with the same null
        /// defaults.
        /// </summary>
        [Get("/authorization/GetActiveSoftwareModules?objectType={objectType}&objectId={objectId}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetActiveSoftwareModules(string objectType = null, long? objectId = null);

        /// <summary>
        /// accountId defaults to 0, so a call without an argument still sends accountId=0.
        /// </summary>
        [Get("/Signal/Get?accountId={accountId}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetSignalDefinitions(int accountId = 0);

        /// <summary>
        /// Both arguments go into the query, for example groupId=5&amp;hasDeviceOnly= followed by
        /// the formatted bool.
        /// </summary>
        [Get("/equipment/GetFleet?groupId={groupId}&hasDeviceOnly={hasDeviceOnly}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetFleet(long groupId, bool hasDeviceOnly);

        [Get("/equipment/GetEquipment?equipmentId={equipmentId}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetEquipment(long equipmentId);

        /// <summary>
        /// The mustHaveDevice parameter is written under the query key hasDeviceOnly, because Refit
        /// binds by placeholder name and not by key.
        /// </summary>
        [Get("/equipment/GetEquipments?groupId={groupId}&hasDeviceOnly={mustHaveDevice}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetEquipments(long groupId, bool mustHaveDevice);

        /// <summary>
        /// The single AdministrationTypeDTO value fills the administrationTypes key. Refit's URL
        /// parameter formatter writes the enum text.
        /// </summary>
        [Get("/equipment/GetAdministrations?groupId={groupId}&hasDeviceOnly={mustHaveDevice}&accountId={accountId}&administrationTypes={administrationType}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetBaseAdministrations(long groupId, bool mustHaveDevice,long accountId, AdministrationTypeDTO administrationType);

        /// <summary>
        /// The query keys differ from the parameter names. GetLastTripBeforeDate(12, d, null, ct)
        /// sends equipmentId=12 and beforeDate set to the formatted d.
        /// </summary>
        [Get("/trips/GetLastTripBeforeDate?equipmentId={administrationId}&beforeDate={lastLoadedDate}&includeCorrectionTrips={includeCorrectionTrips}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetLastTripBeforeDate(long administrationId, DateTime lastLoadedDate, bool? includeCorrectionTrips, CancellationToken cancellationToken);

        [Get("/trips/Get?id={id}&extendedInfo={extendedInfo}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetTrip(long id, bool extendedInfo);

        /// <summary>
        /// id is sent under the equipmentId key. from and to bound the window, and extendedInfo
        /// asks for the fuller trip data.
        /// </summary>
        [Get("/trips/GetTrips?equipmentId={id}&from={from}&to={to}&extendedInfo={extendedInfo}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetAdministrationTrips(long id, DateTime from, DateTime to, bool extendedInfo, CancellationToken cancellationToken);

        [Get("/trips/GetEmployeeTrips?employeeId={id}&from={from}&to={to}&extendedInfo={extendedInfo}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetEmployeeTrips(long id, DateTime from, DateTime to, bool extendedInfo, CancellationToken cancellationToken);

        /// <summary>
        /// employeeId and the upper bound to go into the query. The optional correction flag is
        /// nullable.
        /// </summary>
        [Get("/Trips/GetLastEmployeeTripBeforeDate?employeeId={employeeId}&to={to}&includeCorrectionTrips={includeCorrectionTrips}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetLastEmployeeTripBeforeDate(long employeeId, DateTime to, bool? includeCorrectionTrips, CancellationToken cancellationToken);

        [Get("/trips/GetTripTypes")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetTripTypes();

        /// <summary>
        /// Changes a trip's type with PUT, sending the DTO as the body.
        /// </summary>
        [Put("/Trips/SetTripType")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> SetTripType([Body] SetTripTypeDto rideTypeDto);

        /// <summary>
        /// No placeholders are in the route, so Refit adds both arguments to the query under their
        /// parameter names. minDate defaults to null and can be left out.
        /// </summary>
        [Get("/Trips/GetLastTripOfAdministrations")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetLastTripOfAdministrations(IEnumerable<long> adminIds, DateTime? minDate = null);

        /// <summary>
        /// The query parameter fills the searchQuery key. For example, ("ab", 2, 25, t) sends
        /// searchQuery=ab&amp;page=2&amp;pageSize=25.
        /// </summary>
        [Get("/Users/GetUsersPaged?searchQuery={query}&page={page}&pageSize={pageSize}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetUsersPaged(string query, int page, int pageSize, CancellationToken token);

        /// <summary>
        /// Saves a ride by sending the RideDTO as the body of a PUT to the trips root.
        /// </summary>
        [Put("/trips/")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> SaveTrip([Body] RideDTO ride);

        /// <summary>
        /// Posts the correction trip DTO as the body to its own action, separate from SaveTrip.
        /// </summary>
        [Post("/trips/CreateCorrectionTrip")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> CreateCorrectionTrip([Body] CorrectionTripDTO ride);

        [Get("/trips/GetEquipmentTotalDistance?year={year}&equipmentId={equipmentId}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetEquipmentTotalDistance(int year, long equipmentId);

        [Get("/trips/GetEmployeeTotalDistance?year={year}&employeeId={employeeId}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetEmployeeTotalDistance(int year, long employeeId);

        /// <summary>
        /// The token is a nullable CancellationToken. The bool chooses whether only administrations
        /// with a device are listed.
        /// </summary>
        [Get("/Administration/GetAdministrations?groupId={groupId}&hasDeviceOnly={hasDeviceOnly}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetAdministrations(long groupId, bool hasDeviceOnly, CancellationToken? cancellationToken);

        [Get("/Administration/GetAdministration?id={id}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetAdministration(long id);

        /// <summary>
        /// Sends the whole Administration object as the PUT body.
        /// </summary>
        [Put("/Administration/")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> SaveAdministration([Body] Administration administration);

        /// <summary>
        /// POST on /Equipment/ creates. UpdateEquipment uses PUT on the same path with the same DTO
        /// type.
        /// </summary>
        [Post("/Equipment/")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> SaveNewEquipment(EquipmentDTO equipment);

        [Put("/Equipment/")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> UpdateEquipment(EquipmentDTO equipment);

        [Post("/VehicleInspections/")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> NewVehicleInspection([Body] NewVehicleInspectionDto newVehicleInspection);

        /// <summary>
        /// accountId has no placeholder, so it is added to the query. CollectionFormat.Multi
        /// repeats the key for each element, so two types give vehicleTypes=A&amp;vehicleTypes=B.
        /// </summary>
        [Get("/VehicleInspections/GetVehicleInspectionCustomSheets")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetVehicleInspectionCustomSheets(long accountId, [Query(CollectionFormat.Multi)] VehicleInspectionSheetApplicableVehicleType[] vehicleTypes);

        /// <summary>
        /// culture defaults to null, so callers may ask for the items without a culture.
        /// </summary>
        [Get("/VehicleInspectionItemResults/Get?inspectionId={inspectionId}&culture={culture}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetInspectionItems(long inspectionId, string culture = null);

        /// <summary>
        /// Updates an item result with PATCH, sending the DTO as the body.
        /// </summary>
        [Patch("/VehicleInspectionItemResults/Patch")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> UpdateInspectionItem([Body] UpdatedVehicleInspectionItemResultDto updatedVehicleInspectionItemResultDto);

        [Post("/VehicleInspectionItemResults/AddAttachmentsToInspectionItem")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> UploadInspectionItemAttachments([Body] VehicleInspectionItemResultAttachmentsDto inpectionItemResultAttachments);

        /// <summary>
        /// inspectionId goes into the query under the key id, while the signature DTO is the PATCH
        /// body.
        /// </summary>
        [Patch("/VehicleInspections/Patch?id={inspectionId}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> SendInspectionSignature(long inspectionId, [Body] UpdatedVehicleInspectionSignatureDto signature);

        /// <summary>
        /// skip and take are passed through. Page 3 of 10 is skip=20&amp;take=10. The
        /// administration id and registration number default to null.
        /// </summary>
        [Get("/VehicleInspections/GetLastVehicleInspectionResults?signedOnOrBeforeDate={signedOnOrBeforeDate}&skip={skip}&take={take}&administrationId={administrationId}&administrationRegistrationNumber={administrationRegistrationNumber}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetLastVehicleInspectionResults(DateTime? signedOnOrBeforeDate, int skip, int take, long? administrationId = null, string administrationRegistrationNumber = null);
        /// <summary>
        /// id is sent under the vehicleInspectionId key. The raw response is returned so the caller
        /// can read the report content.
        /// </summary>
        [Get("/VehicleInspections/CreateVehicleInspectionReport?vehicleInspectionId={id}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetInspectionReport(long id);

        /// <summary>
        /// Posts the Administration object as the body to a create action separate from
        /// SaveAdministration.
        /// </summary>
        [Post("/Administration/CreateVehicleWithoutDevice")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> CreateVehicleWithoutDevice([Body] Administration administration);

        /// <summary>
        /// accountId goes into the query. The response content is left to the caller to read.
        /// </summary>
        [Get("/PointsOfInterest/GetPointsOfInterest?accountId={accountId}")]
        [Headers("Authorization: Bearer")]
        Task<HttpResponseMessage> GetPointsOfInterest(long accountId);
    }
}
