/*
 * Carries the settings of one custom inspection sheet as plain properties: vehicle type, name,
 * languages, start date text, failed-item comment and attachment requirements, and switches for
 * optional mileage, engine-hours and custom fields. ToString returns Name, so a list or picker
 * that shows the object displays the sheet name.
 */
namespace EvdeVik.Models.VehicleInspection;

public class VehicleInspectionCustomSheetDTO
{
    public long Id { get; set; }

    public VehicleInspectionSheetApplicableVehicleType ApplicableVehicleType { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public string PrimaryLanguage { get; set; }

    public string[] SecondaryLanguages { get; set; }

    public string ActiveFrom { get; set; }

    public bool FailedItemsCommentRequired { get; set; }

    public bool FailedItemsAttachmentRequired { get; set; }

    public bool EnableMileageField { get; set; }

    public bool EnableCustomField { get; set; }
    
    public bool EnableEngineTotalHoursOfOperationField { get; set; }

    public string CustomFieldName { get; set; }

    public override string ToString()
    {
        return Name;
    }
}
