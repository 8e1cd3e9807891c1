/*
 * Wraps a single signature string, set by the constructor, as an update payload.
 */
namespace EvdeVik.Models.VehicleInspection
{
    public class UpdatedVehicleInspectionSignatureDto
    {
        public UpdatedVehicleInspectionSignatureDto(string signature)
        {
            Signature = signature;
        }

        public string Signature { get; set; }
    }
}
