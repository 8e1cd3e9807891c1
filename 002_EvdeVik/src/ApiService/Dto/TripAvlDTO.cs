/*
 * One position sample of a trip for XML: coordinates, the time as both DateTime and ticks, and the
 * signal values read there.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace EvdeVik.ApiService.Dto;

public class TripAvlDTO
{
    [XmlElement("Longitude")] public double Longitude { get; set; }

    [XmlElement("Latitude")] public double Latitude { get; set; }

    [XmlElement("DateTime")] public DateTime DateTime { get; set; }

    [XmlElement("Ticks")] public long Ticks { get; set; }

    /// <summary>
    /// This is a public field that starts as an empty list.
    /// </summary>
    [XmlElement(ElementName = "SignalValues")]
    public List<SensorValue> SignalValues = new();
}
