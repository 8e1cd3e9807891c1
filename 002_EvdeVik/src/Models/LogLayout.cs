/*
 * Formats each MetroLog entry as one line: general timestamp, level, then message text.
 */
using MetroLog;
using MetroLog.Layouts;

namespace EvdeVik.Models
{
    public class LogLayout : MetroLog.Layouts.Layout
    {
        public override string GetFormattedString(LogWriteContext context, LogEventInfo info) =>
            $"{info.TimeStamp:G} - {info.Level}: {info.Message}";
    }
}
