/*
 * Logging contract with debug, warning and error levels. Each takes a message plus extra
 * parameters, and a settable LogCallback receives a string.
 */
using System;

namespace EvdeVik.Models
{
    public interface ILog
    {
        public Action<string> LogCallback { get; set; }

        void LogDebug(string message, params object[] parameters);
        void LogWarning(string message, params object[] parameters);
        void LogError(string message, params object[] parameters);
    }
}
