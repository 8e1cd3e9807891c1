/*
 * Declares a Refit client contract for the fleet back end. Each method maps to one HTTP route, and
 * Refit builds the implementation at run time. Brace placeholders are filled from the method
 * parameters with the same name. Several collection routes add OData-style $filter expressions,
 * such as HasDevice eq {mustHaveDevice}, and the administration type is wrapped in single quotes
 * as a string literal. Every call except GetVersion returns the raw HttpResponseMessage, so
 * callers must check the status and read the content. Trip and user queries take a
 * CancellationToken, which Refit passes to the HTTP send instead of writing it into the URL.
 */
using EvdeVik.ApiService.Dto;
using EvdeVik.Models;
using EvdeVik.Models.VehicleInspection;
using Refit;

namespace EvdeVik.ApiService.DataAccess
{
    public interface IEvdeVikApi
    {
        /// <summary>
        /// With a string return type, Refit reads the body as text. Under Refit's usual behaviour
        /// it raises an ApiException on a non-success status, while the HttpResponseMessage methods
        /// below hand such responses back unchanged.
        /// </summary>
        [Get("/version")]
        public Task<string> GetVersion();

        /// <summary>
        /// This is a GET with no placeholders, so the AppVersionDTO is not a URL segment. Refit's
        /// rules for unbound GET parameters apply, and they write an object's public properties
        /// into the query string.
        /// </summary>
        [Get("/Validation/appversion")]
        public Task<HttpResponseMessage> GetAppVersionValid(AppVersionDTO appVersion);

        [Post("/login")]
        public Task<HttpResponseMessage> LoginWithCredentials(LoginCredentialsDTO loginCredentials);

        [Post("/login/Token")]
        public Task<HttpResponseMessage> LoginWithToken(LoginRefreshTokenDTO loginRefreshToken);

        [Get("/GetSessionUser")]
        public Task<HttpResponseMessage> GetSessionUser();

        /// <summary>
        /// The long argument fills the path segment: GetUser(42) requests /users/42.
        /// </summary>
        [Get("/users/{userId}")]
        public Task<HttpResponseMessage> GetUser(long userId);

        [Get("/Employees/{employeeId}")]
        public Task<HttpResponseMessage> GetEmployee(long employeeId);

        [Get("/Employees")]
        public Task<HttpResponseMessage> GetEmployees();

        [Get("/Rights")]
        public Task<HttpResponseMessage> GetMobileRights();

        /// <summary>
        /// Both arguments fill path segments, so objectType "Equipment" with objectId 7 requests
        /// /Rights/Equipment/7.
        /// </summary>
        [Get("/Rights/{objectType}/{objectId}")]
        public Task<HttpResponseMessage> GetMobileObjectRights(string objectType, long? objectId);

        /// <summary>
        /// Uses the same two-segment shape as GetMobileObjectRights, but queries the Modules
        /// resource for the same object scope.
        /// </summary>
        [Get("/Modules/{objectType}/{objectId}")]
        public Task<HttpResponseMessage> GetActiveSoftwareModules(string objectType, long? objectId);

        /// <summary>
        /// The account id is written as a path segment ahead of the fixed Definitions suffix, so
        /// accountId 3 requests /Signals/3/Definitions.
        /// </summary>
        [Get("/Signals/{accountId}/Definitions")]
        public Task<HttpResponseMessage> GetSignalDefinitions(int accountId);

        // Fleet
        [Get("/groups/{groupId}/Fleet")]
        public Task<HttpResponseMessage> GetFleet(long groupId, bool hasDeviceOnly);

        // Equipments
        [Get("/Equipments/{equipmentId}")]
        public Task<HttpResponseMessage> GetEquipment(long equipmentId);

        // Equipments
        [Get("/groups/{groupId}/Equipments?$filter=HasDevice eq {mustHaveDevice}")]
        public Task<HttpResponseMessage> GetEquipments(long groupId, bool mustHaveDevice);

        // Administrations
        [Get("/groups/{groupId}/Administrations/Base?$filter=HasDevice eq {mustHaveDevice} and AccountId eq {accountId} and Type eq '{administrationType}'")]
        Task<HttpResponseMessage> GetBaseAdministrations(long groupId, bool mustHaveDevice, long accountId, AdministrationTypeDTO administrationType);

        // Trips
        [Get("/Administrations/{administrationId}/Trips/Last?lastLoadedDate={lastLoadedDate}&includeCorrectionTrips={includeCorrectionTrips}")]
        public Task<HttpResponseMessage> GetLastTripBeforeDate(long administrationId, DateTime lastLoadedDate, bool? includeCorrectionTrips, CancellationToken cancellationToken);

        /// <summary>
        /// The id goes into the path and extendedInfo into the query. Refit's URL parameter
        /// formatter decides the text form of the bool.
        /// </summary>
        [Get("/Trips/{id}?extendedInfo={extendedInfo}")]
        public Task<HttpResponseMessage> GetTrip(long id, bool extendedInfo);

        /// <summary>
        /// from and to bound the trip window. Refit's URL parameter formatter writes both DateTime
        /// values, so their text form follows that formatter's settings.
        /// </summary>
        [Get("/Administrations/{id}/Trips?from={from}&to={to}&extendedInfo={extendedInfo}")]
        public Task<HttpResponseMessage> GetAdministrationTrips(long id, DateTime from, DateTime to, bool extendedInfo, CancellationToken cancellationToken);

        [Get("/Employees/{id}/Trips?from={from}&to={to}&extendedInfo={extendedInfo}")]
        public Task<HttpResponseMessage> GetEmployeeTrips(long id, DateTime from, DateTime to, bool extendedInfo, CancellationToken cancellationToken);

        /// <summary>
        /// employeeId fills the path. The date and the optional correction flag travel only in the
        /// query string.
        /// </summary>
        [Post("/Employees/{employeeId}/Trips/Last?to={to}&includeCorrectionTrips={includeCorrectionTrips}")]
        public Task<HttpResponseMessage> GetLastEmployeeTripBeforeDate(long employeeId, DateTime to, bool? includeCorrectionTrips, CancellationToken cancellationToken);

        [Get("/Trips/Types")]
        public Task<HttpResponseMessage> GetTripTypes();

        [Post("/Trips/Types")]
        public Task<HttpResponseMessage> SetTripType(SetTripTypeDto rideTypeDto);

        /// <summary>
        /// The adminIds collection is bound to a single query placeholder. How its elements are
        /// joined depends on Refit's collection formatting.
        /// </summary>
        [Get("/Administrations/Trips/Last?minDate={minDate}&adminIds={adminIds}")]
        public Task<HttpResponseMessage> GetLastTripOfAdministrations(IEnumerable<long> adminIds, DateTime? minDate);

        /// <summary>
        /// Paging is by page number and size. For example, page 3 with pageSize 20 is sent as
        /// page=3&amp;pageSize=20 beside the search text.
        /// </summary>
        [Get("/Users/Paged?query={query}&page={page}&pageSize={pageSize}")]
        public Task<HttpResponseMessage> GetUsersPaged(string query, int page, int pageSize, CancellationToken token);

        [Post("/Trips/Save")]
        public Task<HttpResponseMessage> SaveTrip(RideDTO ride);

        [Post("/MobileTrips")]
        public Task<HttpResponseMessage> CreateCorrectionTrip(CorrectionTripDTO ride);

        /// <summary>
        /// Refit binds by name, not position, so GetEquipmentTotalDistance(y, 9) requests
        /// /Equipments/9/TotalDistance/y, even though year comes first in the signature.
        /// </summary>
        [Get("/Equipments/{equipmentId}/TotalDistance/{year}")]
        public Task<HttpResponseMessage> GetEquipmentTotalDistance(int year, long equipmentId);

        /// <summary>
        /// Binds the same way as GetEquipmentTotalDistance, keyed on the employee id.
        /// </summary>
        [Get("/Employees/{employeeId}/TotalDistance/{year}")]
        public Task<HttpResponseMessage> GetEmployeeTotalDistance(int year, long employeeId);

        // Administrations
        [Get("/groups/{groupId}/Administrations?$filter=HasDevice eq {hasDeviceOnly}")]
        public Task<HttpResponseMessage> GetAdministrations(long groupId, bool hasDeviceOnly, CancellationToken? cancellationToken);

        [Get("/Administrations/{id}")]
        public Task<HttpResponseMessage> GetAdministration(long id);

        [Post("/Administrations?newDevice=false")] // the newDevice parameter is asking if the device must be sent to configuration
        public Task<HttpResponseMessage> SaveAdministration(Administration administration);

        /// <summary>
        /// POST on /Equipments creates. UpdateEquipment sends the same DTO type to the same path
        /// with PUT.
        /// </summary>
        [Post("/Equipments")]
        public Task<HttpResponseMessage> SaveNewEquipment(EquipmentDTO equipment);

        [Put("/Equipments")]
        public Task<HttpResponseMessage> UpdateEquipment(EquipmentDTO equipment);

        [Post("/VehicleInspections")]
        public Task<HttpResponseMessage> NewVehicleInspection(NewVehicleInspectionDto newVehicleInspection);

        /// <summary>
        /// The vehicleTypes array goes through one query placeholder, so Refit's collection
        /// formatting decides how several types are joined.
        /// </summary>
        [Get("/VehicleInspections/CustomSheets?accountId={accountId}&vehicleTypes={vehicleTypes}")]
        public Task<HttpResponseMessage> GetVehicleInspectionCustomSheets(long accountId, VehicleInspectionSheetApplicableVehicleType[] vehicleTypes);

        [Get("/VehicleInspections/{inspectionId}/items?culture={culture}")]
        public Task<HttpResponseMessage> GetInspectionItems(long inspectionId, string culture);

        /// <summary>
        /// Sends one item result update to the collection route with PUT. No inspection id appears
        /// in the path.
        /// </summary>
        [Put("/VehicleInspections")]
        public Task<HttpResponseMessage> UpdateInspectionItem(UpdatedVehicleInspectionItemResultDto updatedVehicleInspectionItemResultDto);

        [Post("/VehicleInspections/Items/Attachments")]
        public Task<HttpResponseMessage> UploadInspectionItemAttachments(VehicleInspectionItemResultAttachmentsDto inpectionItemResultAttachments);

        /// <summary>
        /// inspectionId fills the path. The signature DTO is the only argument left for the request
        /// content.
        /// </summary>
        [Post("/VehicleInspections/{inspectionId}/Signature")]
        public Task<HttpResponseMessage> SendInspectionSignature(long inspectionId, UpdatedVehicleInspectionSignatureDto signature);

        /// <summary>
        /// skip and take pass unchanged, so the third page of 10 results is requested as
        /// skip=20&amp;take=10. The administration filters are nullable and may be left empty.
        /// </summary>
        [Get("/VehicleInspections?signedOnOrBeforeDate={signedOnOrBeforeDate}&skip={skip}&take={take}&administrationId={administrationId}&administrationRegistrationNumber={administrationRegistrationNumber}")]
        public Task<HttpResponseMessage> GetLastVehicleInspectionResults(DateTime? signedOnOrBeforeDate, int skip, int take, long? administrationId, string administrationRegistrationNumber);

        /// <summary>
        /// Returns the raw response, so the caller reads the report content from it.
        /// </summary>
        [Get("/VehicleInspections/{id}/Report")]
        public Task<HttpResponseMessage> GetInspectionReport(long id);

        /// <summary>
        /// Creates a vehicle from an Administration object on a route separate from
        /// SaveAdministration.
        /// </summary>
        [Post("/Administrations/Equipments")]
        public Task<HttpResponseMessage> CreateVehicleWithoutDevice(Administration administration);

        [Get("/Accounts/{accountId}/PointsOfInterest")]
        public Task<HttpResponseMessage> GetPointsOfInterest(long accountId);
    }
}
