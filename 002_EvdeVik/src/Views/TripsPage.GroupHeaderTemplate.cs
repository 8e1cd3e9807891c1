/*
 * Supplies one shared template that shows each ride group header as a label bound to its header
 * text.
 */
using EvdeVik.Models;
using Microsoft.Maui.Controls;

namespace EvdeVik.Views;

public partial class TripsPage : BaseContentPage
{
public static DataTemplate RideGroupHeaderTemplate { get; } = new DataTemplate(() => {
var headerLabel = new Label();
headerLabel.SetBinding(Label.TextProperty, new Binding(nameof(RideGroup.HeaderText)));
return headerLabel;
});
}
