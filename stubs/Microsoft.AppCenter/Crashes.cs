// Stand-in for Microsoft.AppCenter.Crashes on net10.0: TrackError keeps each report in an
// in-memory list that can be read (TrackedErrors); no service is reached. Not the package's code.
namespace Microsoft.AppCenter.Crashes;

// One TrackError call: the exception (may be null) and a copy of its properties.
public sealed record TrackedError(Exception Exception, IReadOnlyDictionary<string, string> Properties);

public static class Crashes
{
    private static readonly List<TrackedError> _trackedErrors = new();

    // A snapshot of every report so far, oldest first.
    public static IReadOnlyList<TrackedError> TrackedErrors
    {
        get
        {
            lock (_trackedErrors)
            {
                return _trackedErrors.ToArray();
            }
        }
    }

    public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
    {
        var copy = new Dictionary<string, string>(properties ?? new Dictionary<string, string>());
        lock (_trackedErrors)
        {
            _trackedErrors.Add(new TrackedError(exception, copy));
        }
    }
}
