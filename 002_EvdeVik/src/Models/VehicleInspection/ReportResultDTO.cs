/*
 * Result of a report request: a success flag, messages, a title and the report bytes, with a flag
 * for a compressed stream.
 */
using System;

namespace EvdeVik.Models.VehicleInspection
{
    public class ReportResultDTO
    {
        public bool Success { get; set; }
        public bool IsCompressedStream { get; set; }
        public string ReportTitle { get; set; }
        public string[] Messages { get; set; }
        public byte[] ReportData { get; set; }

        protected virtual void Dispose(bool disposing) { }

        /// <summary>
        /// Dispose(bool) is empty here; Dispose calls it with true and suppresses finalization, so
        /// cleanup goes in an override.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }
    }
}
