/*
 * Entry subclass that adds a bindable IsKeyboardDisabled flag, false by default and two-way bound
 * unless a binding says otherwise.
 */
namespace EvdeVik.Helpers.CustomControls
{
    public class NoBorderEntry : Entry
    {
        public NoBorderEntry()
        {
        }

        public bool IsKeyboardDisabled
        {
            get => (bool)GetValue(IsKeyboardDisabledProperty);
            set
            {
                // Returning early on an equal value skips both the store and the extra change
                // notification.
                if (IsKeyboardDisabled == value)
                {
                    return;
                }

                SetValue(IsKeyboardDisabledProperty, value);
                OnPropertyChanged();
            }
        }

        public static readonly BindableProperty IsKeyboardDisabledProperty =
            BindableProperty.Create(nameof(IsKeyboardDisabled), typeof(bool), typeof(NoBorderEntry), default(bool), BindingMode.TwoWay);
    }
}
