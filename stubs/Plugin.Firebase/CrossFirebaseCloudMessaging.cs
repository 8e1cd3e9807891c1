// Stand-in for Plugin.Firebase on net10.0: CrossFirebaseCloudMessaging.Current, one in-process
// messaging object. No push service is reached: a notification arrives only when code hands it to
// OnNotificationReceived or OnNotificationTapped, which raise the matching event. Not the package's code.
using Plugin.Firebase.CloudMessaging.EventArgs;

namespace Plugin.Firebase.CloudMessaging;

public interface IFirebaseCloudMessaging
{
    event EventHandler<FCMNotificationReceivedEventArgs> NotificationReceived;

    event EventHandler<FCMNotificationTappedEventArgs> NotificationTapped;

    // Delivers a notification as if it had arrived while the app runs.
    void OnNotificationReceived(FCMNotification notification);

    // Delivers a notification as if the user had tapped it.
    void OnNotificationTapped(FCMNotification notification);
}

public static class CrossFirebaseCloudMessaging
{
    public static IFirebaseCloudMessaging Current { get; } = new FirebaseCloudMessaging();

    private sealed class FirebaseCloudMessaging : IFirebaseCloudMessaging
    {
        public event EventHandler<FCMNotificationReceivedEventArgs> NotificationReceived;

        public event EventHandler<FCMNotificationTappedEventArgs> NotificationTapped;

        public void OnNotificationReceived(FCMNotification notification) =>
            NotificationReceived?.Invoke(this, new FCMNotificationReceivedEventArgs(notification));

        public void OnNotificationTapped(FCMNotification notification) =>
            NotificationTapped?.Invoke(this, new FCMNotificationTappedEventArgs(notification));
    }
}
