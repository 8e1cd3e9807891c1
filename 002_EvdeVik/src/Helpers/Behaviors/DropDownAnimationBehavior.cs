/*
 * Animates a view sliding down into place while fading, or sliding up and fading before it is
 * hidden. Appearing chooses the direction and Fade sets the target opacity. Both are bindable, so
 * a binding can switch the direction before Animate runs.
 */
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Animations;
using Microsoft.Maui.Controls;

namespace EvdeVik.Helpers.Behaviors;

public class DropDownAnimationBehavior : BaseAnimation
{
    /// <summary>
    /// 250 ms is the base animation length, but Animate uses its own fixed durations.
    /// </summary>
    public DropDownAnimationBehavior() : base(250)
    {
    }

    public double Fade
    {
        get => (double)GetValue(FadeProperty);
        set
        {
            if (Fade == value)
            {
                return;
            }

            SetValue(FadeProperty, value);
            OnPropertyChanged(nameof(Fade));
        }
    }

    public bool Appearing
    {
        get => (bool)GetValue(AppearingProperty);

        set
        {
            if (Appearing == value)
            {
                return;
            }

            SetValue(AppearingProperty, value);
            OnPropertyChanged(nameof(Appearing));
        }
    }

    public override async Task Animate(VisualElement view, CancellationToken token = default)
    {
        if (view is null)
        {
            return;
        }

        if (Appearing)
        {
            view.IsVisible = true;
            view.TranslationY = -12;
            // The fade is started but not awaited, so it runs alongside the slide; both last 150
            // ms and finish together.
            _ = view.FadeTo(Fade, 150, Easing.CubicOut);
            await view.TranslateTo(0, 0, 150, Easing.CubicOut);
        }
        else
        {
            _ = view.FadeTo(Fade, 280, Easing.CubicIn);
            // Only the 300 ms slide is awaited; the 280 ms fade has ended by then, so the view is
            // hidden after both.
            await view.TranslateTo(0, -12, 300, Easing.CubicIn);
            view.IsVisible = false;
        }
    }

    public static readonly BindableProperty FadeProperty = BindableProperty.Create(nameof(Fade), typeof(double), typeof(BaseAnimation), 0.3d,
        BindingMode.TwoWay);

    public static readonly BindableProperty AppearingProperty = BindableProperty.Create(nameof(Appearing), typeof(bool), typeof(BaseAnimation), true,
        BindingMode.TwoWay);
}
