/*
 * Contract shared by administration data objects: identity, location, group, description, latency
 * and private-mode flags. EquipmentType is a plain long here, not the EquipmentType enum.
 */
using EvdeVik.Models;

namespace EvdeVik.ApiService.Dto
{
    public interface  IAdministrationDTO
    {
        long Id { get; set; }
        LocationDTO Location { get; set; }
        public long EquipmentType { get; set; }
        public bool PrivateMode { get; set; }
        public bool HidePrivate { get; set; }
        public string Description { get; set; }
        public long Latency { get; set; }
        public GroupDTO Group { get; set; }
    }
}
