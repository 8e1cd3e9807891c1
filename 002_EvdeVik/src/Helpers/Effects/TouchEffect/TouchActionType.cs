/*
 * Touch action kinds, plus the delegate type for handlers that receive TouchActionEventArgs.
 */
namespace EvdeVik.Helpers.Effects.TouchEffect
{
    public delegate void TouchActionEventHandler(object sender, TouchActionEventArgs args);

    public enum TouchActionType
    {
        Entered,
        Pressed,
        Moved,
        Released,
        Exited,
        Cancelled
    }
}
