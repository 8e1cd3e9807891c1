/*
 * Declares the data shapes exchanged for signals. SignalDataDTO carries one signal's values for an
 * administration and can compare itself with another ISignalDataDTO. SignalDefinitionDto describes
 * how a signal is typed, named and shown, with its IoType flattened to an IoTypeDto.
 * SignalRangeDTO gives a From/To band with colors, and SignalSubscriptionDTO lists signal ids
 * alongside nullable group and category ids.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using EvdeVik.ApiService.Dto.Signals;
using EvdeVik.Models;

namespace EvdeVik.ApiService.Dto
{
    [XmlRoot("SignalData")]
    [XmlType("SignalData")]
    public class SignalDataDTO : ISignalDataDTO
    {
        [XmlAttribute("AdministrationId")]
        public long AdministrationId { get; set; }

        [XmlAttribute("SignalId")]
        public long SignalId { get; set; }

        [XmlElement("Data")]
        public List<SignalValue> Data { get; set; }

        /// <summary>
        /// True only when Data is non-null and has at least one element, so an empty list counts
        /// the same as null.
        /// </summary>
        public bool HasValues => Data != null && Data.Count > 0;

		/// <summary>
		/// Marked as the constructor Json.NET uses when deserializing. The id argument is stored as
		/// SignalId, and the values list is kept as given, possibly null.
		/// </summary>
		[JsonConstructor]
        public SignalDataDTO(long id, long administrationId, List<SignalValue> values)
        {
            this.SignalId = id;
			this.AdministrationId = administrationId;
			this.Data = values;
        }

        /// <summary>
        /// Two instances are equal when SignalId matches and their Data lists hold values that
        /// compare equal position by position. AdministrationId is not compared, and order matters,
        /// so the same values in a different order are unequal.
        /// </summary>
        public bool IsEqual(ISignalDataDTO other)
        {
            if(SignalId != other.SignalId)
                return false;

            // Both null counts as equal and exactly one null as unequal. This check precedes the
            // count comparison, so Count is never read on null.
            if(Data == null || other.Data == null)
                return Data == null && other.Data == null;

            if(Data.Count != other.Data.Count)
                return false;

            for(int i = 0; i < Data.Count; i++)
            {
                if(Data[i].Value.CompareTo(other.Data[i].Value) != 0)
                    return false;
            }

            return true;
        }
    }
	public class SignalDefinitionDto
    {
		public long Id { get; set; }
        public SensorUnit StandardUnit { get; set; }
		public string Name { get; set; }
		public string Category { get; set; }
		public Dictionary<string, object?> Metadata { get; set; }
		public string? MetadataId { get; set; }
        public string DisplayName { get; set; }
		public string Unit { get; set; }
		public IoValueType ValueType { get; set; }

		/// <summary>
		/// Omitted from JSON output when null, so signals without a binary kind serialize without
		/// this property.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public BinaryValueKind? BinaryValueKind { get; set; }
		public IoTypeDto IoType { get; set; }
		public SignalRangeDTO[] Ranges { get; set; }
		public bool Visible { get; set; }
		public SignalVisibility Visibility { get; set; }
        public decimal? HysteresisHighValue { get; set; }
        public decimal? HysteresisLowValue { get; set; }
        public String? Icon { get; set; }
		public String? IconPath { get; set; }
        public String? OnTextValue { get; set; } = null;
        public String? OffTextValue { get; set; } = null;
        public int Precision { get; set; }
	}

    public class SignalRangeDTO
    {
        public decimal From { get; set; }
        public decimal To { get; set; }
        public String? PrimaryColor { get; set; }
        public String? SecondaryColor { get; set; }
    }

    public class SignalSubscriptionDTO
    {
        public long? GroupId { get; set; }
        public long? VehicleCategoryId { get; set; }
        public long? DriverCategoryId { get; set; }
        public long[] SignalIds { get; set; }
        public long accountId { get; set; }
    }
}
