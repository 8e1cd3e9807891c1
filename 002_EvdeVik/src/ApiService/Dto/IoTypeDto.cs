/*
 * Flattens an IoType for XML output: Id carries its Index and Name carries its static field name
 * via StringValue.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using EvdeVik.ApiService.Dto;

namespace EvdeVik.ApiService.Dto
{
    public class IoTypeDto : Dto
	{
		[XmlElement("Id")]
		public long Id { get; set; }

		[XmlElement("Name")]
		public string Name { get; set; }

		public static IoTypeDto ToDto(IoType ioType)
		{
			return new IoTypeDto { Id = ioType.Index, Name = ioType.StringValue };
		}
	}
}
