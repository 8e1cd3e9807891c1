// Stand-in for MetroLog's log entry types on net10.0: one log entry and the context it is written in.
// Not the package's code.
using Microsoft.Extensions.Logging;

namespace MetroLog;

public class LogEventInfo
{
    public LogEventInfo(LogLevel level, string message)
    {
        Level = level;
        Message = message;
    }

    public DateTimeOffset TimeStamp { get; set; } = DateTimeOffset.Now;

    public LogLevel Level { get; set; }

    public string Message { get; set; }
}

public class LogWriteContext
{
}
