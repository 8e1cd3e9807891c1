// Stand-in for Plugin.Firebase on net10.0: the arguments of NotificationReceived and NotificationTapped. Not the package's code.
namespace Plugin.Firebase.CloudMessaging.EventArgs;

public class FCMNotificationReceivedEventArgs : System.EventArgs
{
    public FCMNotificationReceivedEventArgs(FCMNotification notification)
    {
        Notification = notification;
    }

    public FCMNotification Notification { get; }
}

public class FCMNotificationTappedEventArgs : System.EventArgs
{
    public FCMNotificationTappedEventArgs(FCMNotification notification)
    {
        Notification = notification;
    }

    public FCMNotification Notification { get; }
}
