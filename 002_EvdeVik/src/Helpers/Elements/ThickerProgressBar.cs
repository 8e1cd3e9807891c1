/*
 * Progress bar whose bindable AnimatedProgress, when it changes, cancels any running animation on
 * the bar and animates the inherited Progress to the new value instead of jumping there.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace EvdeVik.Helpers.Elements;

public class ThickerProgressBar : ProgressBar
{
    public static readonly BindableProperty AnimatedProgressProperty = BindableProperty.Create(
        nameof(AnimatedProgress),
        typeof(double),
        typeof(ProgressBar),
        0.0D,
        BindingMode.OneWay,
        propertyChanged: (b, o, n) => ProgressBarProgressChanged((ProgressBar)b, (double)n));

    /// <summary>
    /// Gets or sets the new animated <see cref="ThickerProgressBar"/> State. This is a bindable property.
    /// </summary>
    /// <seealso cref="AnimatedProgressProperty"/>
    public double AnimatedProgress
    {
        get => (double)GetValue(AnimatedProgressProperty);
        set
        {
            if (AnimatedProgress == value)
                return;

            SetValue(AnimatedProgressProperty, value);
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Runs only when the stored value differs. Cancelling first stops an earlier ProgressTo from
    /// competing with this one; a change from 0.2 to 0.6 glides over 800 ms, fast at first and
    /// easing out near 0.6.
    /// </summary>
    private static void ProgressBarProgressChanged(ProgressBar progressBar, double progress)
    {
        progressBar.CancelAnimations();
        progressBar.ProgressTo(progress, 800, Easing.SinOut);
    }
}
