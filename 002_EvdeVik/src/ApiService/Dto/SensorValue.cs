/*
 * Holds one timestamped sensor reading for XML serialization and data-contract serialization,
 * under the XML name SignalValue. The typed public constructors all chain to a private
 * constructor, which sets the id, the time and the status. Each typed constructor then stores the
 * reading either as a double in Value or as raw bytes in ByteValue. Ticks and DateTime are both
 * taken from the same DateTime at construction, but setting one property later does not update the
 * other.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace EvdeVik.ApiService.Dto;

[XmlRoot("SignalValue")]
[XmlType("SignalValue")]
[DataContract]
public class SensorValue
{
    /// <summary>
    /// XmlSerializer needs a public parameterless constructor, while the typed constructors below
    /// serve code that builds readings directly.
    /// </summary>
    public SensorValue()
    {
    }


    [XmlAttribute("SignalId")]
    [DataMember]
    public long SignalId { get; set; }

    [XmlAttribute("Value")]
    [DataMember]
    public double Value { get; set; }

    /// <summary>
    /// XmlSerializer writes a byte array attribute as base64 text, and a null array is left out of
    /// data-contract output.
    /// </summary>
    [XmlAttribute(AttributeName = "ByteValue")]
    [DataMember(EmitDefaultValue = false)]
    public byte[] ByteValue { get; set; }

    [XmlArray(ElementName = "BLEPackets")]
    [DataMember(EmitDefaultValue = false)]
    public List<BLEPacketDTO> BLEPackets { get; set; }

    [XmlAttribute("Ticks")]
    [DataMember]
    public long Ticks { get; set; }

    /// <summary>
    ///     Should mirrow Ticks
    /// </summary>
    [DataMember]
    public DateTime DateTime { get; set; }

    [XmlAttribute("MetadataId")]
    [DataMember]
    public string MetadataId { get; set; }


    [XmlAttribute("Status")]
    [DataMember]
    public SensorStatus Status { get; set; }


    private SensorValue(long sensorId, DateTime dateTime, SensorStatus status = SensorStatus.OK)
    {
        SignalId = sensorId;

        Ticks = dateTime.Ticks;
        DateTime = dateTime;
        Status = status;
    }

    public SensorValue(long sensorId, short value, DateTime dateTime, SensorStatus status = SensorStatus.OK) : this(
        sensorId, dateTime, status)
    {
        Value = Convert.ToDouble(value);
    }

    public SensorValue(long sensorId, decimal value, DateTime dateTime, SensorStatus status = SensorStatus.OK) : this(
        sensorId, dateTime, status)
    {
        // Converting a decimal to a double may drop digits beyond what a double can hold.
        Value = Convert.ToDouble(value);
    }

    public SensorValue(long sensorId, long value, DateTime dateTime, SensorStatus status = SensorStatus.OK) : this(
        sensorId, dateTime, status)
    {
        Value = Convert.ToDouble(value);
    }

    public SensorValue(long sensorId, bool value, DateTime dateTime, SensorStatus status = SensorStatus.OK) : this(
        sensorId, dateTime, status)
    {
        // A true value becomes 1.0 and a false value becomes 0.0.
        Value = Convert.ToDouble(value);
    }

    public SensorValue(long sensorId, double value, DateTime dateTime, SensorStatus status = SensorStatus.OK) : this(
        sensorId, dateTime, status)
    {
        Value = value;
    }

    public SensorValue(long sensorId, byte[] value, DateTime dateTime, SensorStatus status = SensorStatus.OK) : this(
        sensorId, dateTime, status)
    {
        // Value is left at 0 here, so the reading is held only in ByteValue.
        ByteValue = value;
    }
}
