// Stand-in for MetroLog.MicrosoftExtensions' LoggerOptions on net10.0: the levels and layout a logger
// writes with. Not the package's code.
using Microsoft.Extensions.Logging;

namespace MetroLog.MicrosoftExtensions;

public class LoggerOptions
{
    public LogLevel MinLevel { get; set; } = LogLevel.Information;

    public LogLevel MaxLevel { get; set; } = LogLevel.Critical;

    public Layouts.Layout? Layout { get; set; }
}
