/*
 * Describes a point of interest for XML, identified by an id attribute, with its description,
 * location number, address and coordinates as child elements.
 */
using System.Xml.Serialization;

namespace EvdeVik.ApiService.Dto
{
    [XmlRoot("PointOfInterest")]
    [XmlType("PointOfInterest")]
    public class PointOfInterestDTO
    {
        /// <summary>
        /// Address and Location begin non-null, so code reading a newly built or partly populated
        /// object can reach their fields without a null check.
        /// </summary>
        public PointOfInterestDTO()
        {
            _location = new LocationDTO();
            _address = new AddressDTO();
        }

        /// <summary>
        /// Lowercase id attribute, unlike the capitalised element names; incoming XML must use this
        /// exact spelling.
        /// </summary>
        [XmlAttribute("id")]
        public long Id { get; set; }

        private string _description;
        [XmlElement("Description")]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        [XmlElement("LocationNumber")]
        public int LocationNumber { get; set; }

        private AddressDTO _address;
        [XmlElement("Address")]
        public AddressDTO Address
        {
            get { return _address; }
            set { _address = value; }
        }

        private LocationDTO _location;
        [XmlElement("Location")]
        public LocationDTO Location
        {
            get { return _location; }
            set { _location = value; }
        }
    }
}
