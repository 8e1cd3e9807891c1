/*
 * Records a place-and-time point as XML: when it happened, the odometer reading, a description,
 * where it was (address, coordinates and point of interest) and the minutes spent at that
 * location.
 */
using System;
using System.Xml.Serialization;

namespace EvdeVik.ApiService.Dto
{
    [XmlRoot("FromTo")]
    public class FromToDTO
    {
        /// <summary>
        /// The three nested objects start non-null so callers can fill in their fields without
        /// allocating; on read, XmlSerializer builds the object through this constructor and then
        /// assigns only the elements it finds, so a missing element leaves its empty default in
        /// place.
        /// </summary>
        public FromToDTO()
        {
            _location = new LocationDTO();
            _address = new AddressDTO();
            _pointOfInterest = new PointOfInterestDTO();
        }

        /// <summary>
        /// Nullable so an unknown time can stay unset instead of defaulting to DateTime.MinValue.
        /// </summary>
        private DateTime? _dateTime;
        [XmlElement("DateTime")]
        public DateTime? DateTime
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }

        /// <summary>
        /// decimal keeps the reading exact, unlike the double Mileage used for corrections.
        /// </summary>
        private decimal _odometer;
        [XmlElement("Odometer")]
        public decimal Odometer
        {
            get { return _odometer; }
            set { _odometer = value; }
        }

        private string _description;
        [XmlElement("Description")]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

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

        private PointOfInterestDTO _pointOfInterest;
        [XmlElement("PointOfInterest")]
        public PointOfInterestDTO PointOfInterest
        {
            get { return _pointOfInterest; }
            set { _pointOfInterest = value; }
        }

        /// <summary>
        /// Whole minutes only; it stays zero when the element is absent.
        /// </summary>
        private int _minutesAtLocation;
        [XmlElement("MinutesAtLocation")]
        public int MinutesAtLocation
        {
            get { return _minutesAtLocation; }
            set { _minutesAtLocation = value; }
        }
    }
}
