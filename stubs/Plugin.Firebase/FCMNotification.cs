// Stand-in for Plugin.Firebase on net10.0: a cloud message, with its data pairs. Not the package's code.
namespace Plugin.Firebase.CloudMessaging;

public class FCMNotification
{
    public FCMNotification(IDictionary<string, string> data = null)
    {
        Data = data ?? new Dictionary<string, string>();
    }

    public IDictionary<string, string> Data { get; }
}
