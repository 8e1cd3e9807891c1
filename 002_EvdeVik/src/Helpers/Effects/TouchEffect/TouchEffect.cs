/*
 * Carries touch events from platform code to shared handlers. Whoever holds a TouchRoutingEffect
 * calls OnTouchAction with the touched element and a TouchActionEventArgs, and subscribers to
 * TouchAction receive them. TouchActionEventArgs is fixed once it is built and holds the pointer
 * id, action type, location and whether contact continues. Capture is a settable flag that this
 * class never reads.
 */
namespace EvdeVik.Helpers.Effects.TouchEffect
{
    /// <summary>
    /// This class just signals that we are passing it as a routing effect.
    /// And for cross-referencing the affected element.
    /// </summary>
    public class TouchRoutingEffect : RoutingEffect
    {
        /// <summary>
        /// Event to fire when we get a touch action here.
        /// </summary>
        public event TouchActionEventHandler TouchAction;

        public bool Capture { get; set; }

        public void OnTouchAction(Element element, TouchActionEventArgs args)
        {
            // The null-conditional call makes raising the event with no subscribers a no-op, and
            // handlers receive the touched element as sender rather than the effect.
            TouchAction?.Invoke(element, args);
        }
    }
    /// <summary>
    /// Touch event arguments.
    /// </summary>
    public class TouchActionEventArgs : EventArgs
    {
        /// <summary>
        /// constructor.
        /// </summary>
        /// <param name="id">The pointer id</param>
        /// <param name="type">Touch action type</param>
        /// <param name="location">The world location of the touch</param>
        /// <param name="isInContact">True if the contact is still ongoing, false if terminated.</param>
        public TouchActionEventArgs(long id, TouchActionType type, Point location, bool isInContact)
        {
            // The setters are private, so these four values cannot change after construction.
            Id = id;
            Type = type;
            Location = location;
            IsInContact = isInContact;
        }
        /// <summary>
        /// Gets the pointer id.
        /// </summary>
        public long Id { private set; get; }
        /// <summary>
        /// Gets the type of touch action.
        /// </summary>
        public TouchActionType Type { private set; get; }
        /// <summary>
        /// Gets the location of the touch.
        /// </summary>
        public Point Location { private set; get; }
        /// <summary>
        /// Gets a value indicating whether this instance is in contact.
        /// </summary>
        /// <value><c>true</c> if this instance is still being touched; otherwise, <c>false</c>.</value>
        public bool IsInContact { private set; get; }
    }
}
