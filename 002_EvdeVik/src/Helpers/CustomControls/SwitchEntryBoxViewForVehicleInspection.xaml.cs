/*
 * Gives this StackLayout-based control a bindable ParentContext that markup can bind to any object
 * from the surrounding page.
 */
using EvdeVik.Models.VehicleInspection;

using System.Text.Json;

namespace EvdeVik.Helpers.CustomControls;

public partial class SwitchEntryBoxViewForVehicleInspection : StackLayout
{
    #region Properties
    public object ParentContext
    {
        get => GetValue(ParentContextProperty);
        set => SetValue(ParentContextProperty, value);
    }
    /// <summary>
    /// Bindings default to TwoWay, so values set on the control flow back to the source; the value
    /// stays null until something is assigned.
    /// </summary>
    public static readonly BindableProperty ParentContextProperty = BindableProperty.Create(
    nameof(ParentContext),
    typeof(object),
    typeof(SwitchEntryBoxViewForVehicleInspection),
    null,// default value
    defaultBindingMode: BindingMode.TwoWay,
    propertyChanged: ParentContextPropertyChanged);

    /// <summary>
    /// Runs on each ParentContext change but does nothing.
    /// </summary>
    static void ParentContextPropertyChanged(BindableObject bindable, object oldValue, object newValue) { }
    #endregion
}
