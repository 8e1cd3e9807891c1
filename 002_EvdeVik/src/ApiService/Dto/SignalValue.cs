/*
 * Holds one timestamped numeric reading for a signal id, turning every input type into a double so
 * XML and JSON carry a single value form. The five convenience constructors take the time from a
 * DateTime and derive Ticks from it, while the JSON constructor takes ticks and time separately.
 */
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;

namespace EvdeVik.ApiService.Dto
{
    [XmlRoot("SignalValue")]
    [XmlType("SignalValue")]
    public class SignalValue
    {
        public SignalValue(long signalId, short value, DateTime dateTime)
        {
            SignalId = signalId;
            Ticks = dateTime.Ticks;
            DateTime = dateTime;
            Value = Convert.ToDouble(value);
        }

        public SignalValue(long signalId, decimal value, DateTime dateTime)
        {
            SignalId = signalId;
            Ticks = dateTime.Ticks;
            DateTime = dateTime;
            Value = Convert.ToDouble(value);
        }

        public SignalValue(long signalId, long value, DateTime dateTime)
        {
            SignalId = signalId;
            Ticks = dateTime.Ticks;
            DateTime = dateTime;
            Value = Convert.ToDouble(value);
        }

        public SignalValue(long signalId, bool value, DateTime dateTime)
        {
            SignalId = signalId;
            Ticks = dateTime.Ticks;
            DateTime = dateTime;
            Value = Convert.ToDouble(value);
        }

        public SignalValue(long signalId, double value, DateTime dateTime)
        {
            SignalId = signalId;
            DateTime = dateTime;
            Ticks = dateTime.Ticks;
            Value = value;
        }

        /// <summary>
        /// Newtonsoft matches these parameter names to JSON keys case-insensitively; Ticks and
        /// DateTime are taken as given, so they need not agree.
        /// </summary>
        [JsonConstructor]
        public SignalValue(long signalId, double value, long ticks, DateTime dateTime)
        {
            SignalId = signalId;
            Value = value;
            Ticks = ticks;
            DateTime = dateTime;
        }

        [XmlAttribute("SignalId")]
        public long SignalId { get; set; }

        [XmlAttribute("Value")]
        public double Value { get; set; }

        [XmlAttribute("Ticks")]
        public long Ticks { get; set; }

        /// <summary>
        /// Has no XmlAttribute, so XmlSerializer writes it as a child element, repeating the time
        /// already held in Ticks.
        /// </summary>
        public DateTime DateTime { get; set; }
    }
}
