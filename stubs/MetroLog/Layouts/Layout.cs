// Stand-in for MetroLog's Layout on net10.0: turns a log entry into its text. Not the package's code.
namespace MetroLog.Layouts;

public abstract class Layout
{
    public abstract string GetFormattedString(LogWriteContext context, LogEventInfo info);
}
