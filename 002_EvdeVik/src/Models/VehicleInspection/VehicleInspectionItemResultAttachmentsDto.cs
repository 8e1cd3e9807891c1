/*
 * Links attachment strings to one item of an inspection by inspection id and item id; the params
 * constructor accepts any number of attachments and gives an empty array when none are passed.
 */
namespace EvdeVik.Models.VehicleInspection
{
    public class VehicleInspectionItemResultAttachmentsDto
    {
        public VehicleInspectionItemResultAttachmentsDto(long inspectionId, long itemId, params string[] attachments)
        {
            InspectionId = inspectionId;
            ItemId = itemId;
            Attachments = attachments;
        }

        public long InspectionId { get; set; }
        public long ItemId { get; set; }
        public string[] Attachments { get; set; }
    }
}
