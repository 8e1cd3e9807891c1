/*
 * Keeps a behavior's binding context in step with the view it is attached to, so bindings declared
 * on the behavior resolve against that view's data. Attaching records the view, copies its context
 * and subscribes to its context changes. Detaching reverses this.
 */
using Microsoft.Maui.Controls;

namespace EvdeVik.Helpers.Behaviors;

public class BehaviorBase<T> : Behavior<T> where T : BindableObject
{
    private T _associatedObject;

    public T AssociatedObject
    {
        get => _associatedObject;
        private set
        {
            if (Equals(_associatedObject, value))
            {
                return;
            }

            _associatedObject = value;
            OnPropertyChanged(nameof(AssociatedObject));
        }
    }

    protected override void OnAttachedTo(T bindable)
    {
        base.OnAttachedTo(bindable);
        // Set before the context is copied, because assigning BindingContext can run the override
        // below, which reads AssociatedObject.
        AssociatedObject = bindable;

        if (bindable.BindingContext != null)
            BindingContext = bindable.BindingContext;

        bindable.BindingContextChanged += OnBindingContextChanged;
    }

    protected override void OnDetachingFrom(T bindable)
    {
        base.OnDetachingFrom(bindable);
        // Unsubscribed before AssociatedObject is cleared, so a later context change on the view
        // no longer reaches the override that reads it.
        bindable.BindingContextChanged -= OnBindingContextChanged;
        AssociatedObject = null;
    }

    void OnBindingContextChanged(object sender, EventArgs e) => OnBindingContextChanged();

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        BindingContext = AssociatedObject.BindingContext;
    }
}
