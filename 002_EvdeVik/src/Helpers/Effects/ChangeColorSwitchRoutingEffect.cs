/*
 * Attached colour settings for switches: FalseColor, TrueColor and ThumbColor can be set on any
 * bindable object, but only a Switch reacts. Setting any of them to a non-transparent colour
 * attaches one instance of this routing effect to the switch, and setting one to Transparent
 * removes it.
 */
using System.Linq;

namespace EvdeVik.Helpers.Effects;

public class ChangeColorSwitchRoutingEffect :  RoutingEffect
{
    public ChangeColorSwitchRoutingEffect()
    {
    }

    /// <summary>
    /// The red, green and white defaults apply without calling OnColorChanged, because a default
    /// value raises no change, so the effect is attached only once a colour is set explicitly.
    /// </summary>
    public static readonly BindableProperty FalseColorProperty =
        BindableProperty.CreateAttached("FalseColor", typeof(Color), typeof(ChangeColorSwitchRoutingEffect),
            defaultValue: Colors.Red, defaultBindingMode: BindingMode.OneWay, propertyChanged: OnColorChanged);

    public static readonly BindableProperty TrueColorProperty =
        BindableProperty.CreateAttached("TrueColor", typeof(Color), typeof(ChangeColorSwitchRoutingEffect),
        defaultValue: Colors.Green, defaultBindingMode: BindingMode.OneWay, propertyChanged: OnColorChanged);
    public static readonly BindableProperty ThumbColorProperty =
        BindableProperty.CreateAttached("ThumbColor", typeof(Color), typeof(ChangeColorSwitchRoutingEffect),
        defaultValue: Colors.White, defaultBindingMode: BindingMode.OneWay, propertyChanged: OnColorChanged);

    /// <summary>
    /// FirstOrDefault finds an effect already present, so repeated colour changes add no
    /// duplicates. Each property acts alone: setting TrueColor to Transparent removes the effect
    /// even while FalseColor still holds a visible colour.
    /// </summary>
    static void OnColorChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not Microsoft.Maui.Controls.Switch switchControl)
            return;

        var color = (Color)newValue;
        var effect = switchControl.Effects.FirstOrDefault(e => e is ChangeColorSwitchRoutingEffect);

        if (color != Colors.Transparent && effect == null)
            switchControl.Effects.Add(new ChangeColorSwitchRoutingEffect());
        else if (color == Colors.Transparent && effect != null)
            switchControl.Effects.Remove(effect);
    }

    public static Color GetFalseColor(BindableObject view)
    {
        return (Color)view.GetValue(FalseColorProperty);
    }

    public static void SetFalseColor(BindableObject view, Color color)
    {
        view.SetValue(FalseColorProperty, color);
    }

    public static Color GetTrueColor(BindableObject view)
    {
        return (Color)view.GetValue(TrueColorProperty);
    }

    public static void SetTrueColor(BindableObject view, Color color)
    {
        view.SetValue(TrueColorProperty, color);
    }

    public static Color GetThumbColor(BindableObject view)
    {
        return (Color)view.GetValue(ThumbColorProperty);
    }

    public static void SetThumbColor(BindableObject view, Color color)
    {
        view.SetValue(ThumbColorProperty, color);
    }
}
