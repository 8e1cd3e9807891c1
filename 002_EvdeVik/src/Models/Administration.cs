/*
 * Describes one vehicle or piece of equipment for lists and selection. Two instances are equal
 * when their Id matches, and the hash uses only Id, so hash sets and Distinct treat records with
 * the same Id as one. Title and ToString show the first non-empty value of LicensePlate,
 * Description and VIN. For example, a record with no plate and the description "Van 3" shows "Van
 * 3".
 */
using System.Text.Json.Serialization;
using EvdeVik.Views;

namespace EvdeVik.Models
{

    public class Administration : IEquatable<Administration>, IListItem
    {

        public long Id { get; set; }

        public string Code { get; set; }

        public long EmployeeId { get; set; }

        public string VIN { get; set; }

        public string LicensePlate { get; set; }

        public AdministrationType Type { get; set; }

        public string Description { get; set; }

        public string Title => ToString();

        public ApiService.Dto.EquipmentType EquipmentType { get; set; }

        [System.Text.Json.Serialization.JsonIgnore]
        public bool IsNew { get; internal set; }

        /// <summary>
        /// Casts EquipmentType to its numeric value and takes the first item of the pair that
        /// FaGlyph returns.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public string Glyph => FaGlyph.GetVehicleIcon((long)EquipmentType).Item1;

        [System.Text.Json.Serialization.JsonIgnore]
        public long EquipmentId => Id;

        [System.Text.Json.Serialization.JsonIgnore]
        public string RegistrationNumber => LicensePlate;

        [System.Text.Json.Serialization.JsonIgnore]
        public string RegistrationOrCallSign => LicensePlate;

        public bool IsSelected { get; set; }

        public Color Color { get; set; }

        public bool Equals(Administration other)
        {
            if (other == null) return false;
            return Id == other.Id;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(LicensePlate))
                return LicensePlate;

            if (!string.IsNullOrEmpty(Description))
                return Description;

            return VIN;
        }
    }

}
