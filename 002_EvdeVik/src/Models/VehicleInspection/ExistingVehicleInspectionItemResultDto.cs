/*
 * One checklist item of an inspection result with its order, applicability, texts, conclusion,
 * comment and nested sub-items of the same type.
 */
using System.Collections.Generic;

namespace EvdeVik.Models.VehicleInspection
{
    public class ExistingVehicleInspectionItemResultDto
    {
        public long Id { get; set; }
        public int Ordinal { get; set; }
        public VehicleInspectionItemApplicability Applicability { get; set; }
        public string Inspect { get; set; } = string.Empty;
        public string InspectionDetails { get; set; } = string.Empty;
        private VehicleInspectionConclusion _conclusion = VehicleInspectionConclusion.Passed;

        public VehicleInspectionConclusion Conclusion
        {
            get => _conclusion;
            set
            {
                // Assigning None is ignored, so the conclusion stays at its last other value,
                // starting at Passed; a None read from incoming data leaves Passed in place.
                if(value != VehicleInspectionConclusion.None)
                    _conclusion = value;
            }
        }

        public string Comment { get; set; } = string.Empty;
        public IEnumerable<ExistingVehicleInspectionItemResultDto> SubItems { get; set; }
    }
}
