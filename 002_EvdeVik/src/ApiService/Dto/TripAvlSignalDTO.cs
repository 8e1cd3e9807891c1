/*
 * Holds one named signal with an untyped value, written as the XML elements Id, Name and Value.
 */
using System.Xml.Serialization;

namespace EvdeVik.ApiService.Dto;

public class TripAvlSignalDTO
{
    [XmlElement(ElementName = "Id")] public long Id;

    [XmlElement(ElementName = "Name")] public string Name;

    [XmlElement(ElementName = "Value")] public object Value;
}
