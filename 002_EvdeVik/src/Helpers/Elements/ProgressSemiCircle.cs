/*
 * The ring of ProgressSemiCircleElement: a progress bar with the ring colours, thickness and
 * animation that the element sets; ProgressTo animates its progress.
 */
namespace EvdeVik.Helpers.Elements;

/// <summary>
/// Sets the ring colour through ProgressColor in its propertyChanged callback. That callback does
/// not run for the default value, so ProgressColor keeps the ProgressBar default until
/// RingProgressColor is first assigned. For example, binding it to red recolours the bar at once.
/// </summary>
public class ProgressSemiCircle : ProgressBar
{
    public static readonly BindableProperty RingProgressColorProperty =
        BindableProperty.Create(nameof(RingProgressColor), typeof(Color), typeof(ProgressSemiCircle), Colors.Gray,
            propertyChanged: (bindable, _, newValue) => ((ProgressSemiCircle)bindable).ProgressColor = (Color)newValue);

    /// <summary>
    /// This class only stores the colour of the unfilled part of the ring. Any drawing of it
    /// happens where the value is read.
    /// </summary>
    public static readonly BindableProperty RingBaseColorProperty =
        BindableProperty.Create(nameof(RingBaseColor), typeof(Color), typeof(ProgressSemiCircle), Colors.LightGray);

    /// <summary>
    /// The ring thickness defaults to 10 and is only stored here, in the same way as the base
    /// colour.
    /// </summary>
    public static readonly BindableProperty RingThicknessProperty =
        BindableProperty.Create(nameof(RingThickness), typeof(double), typeof(ProgressSemiCircle), 10d);

    public static readonly BindableProperty AnimationEasingProperty =
        BindableProperty.Create(nameof(AnimationEasing), typeof(Easing), typeof(ProgressSemiCircle), Easing.Linear);

    /// <summary>
    /// The length is a uint with a default of 250, which matches the length argument that
    /// ProgressBar.ProgressTo takes. AnimationEasing, which defaults to linear, matches its easing
    /// argument.
    /// </summary>
    public static readonly BindableProperty AnimationLengthProperty =
        BindableProperty.Create(nameof(AnimationLength), typeof(uint), typeof(ProgressSemiCircle), 250u);

    public Color RingProgressColor
    {
        get => (Color)GetValue(RingProgressColorProperty);
        set => SetValue(RingProgressColorProperty, value);
    }

    public Color RingBaseColor
    {
        get => (Color)GetValue(RingBaseColorProperty);
        set => SetValue(RingBaseColorProperty, value);
    }

    public double RingThickness
    {
        get => (double)GetValue(RingThicknessProperty);
        set => SetValue(RingThicknessProperty, value);
    }

    public Easing AnimationEasing
    {
        get => (Easing)GetValue(AnimationEasingProperty);
        set => SetValue(AnimationEasingProperty, value);
    }

    public uint AnimationLength
    {
        get => (uint)GetValue(AnimationLengthProperty);
        set => SetValue(AnimationLengthProperty, value);
    }
}
