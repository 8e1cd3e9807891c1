/*
 * Code-behind for a MAUI resource dictionary whose entries come from paired XAML.
 */
using Microsoft.Maui.Controls;

namespace EvdeVik.Views;

public partial class AppStyleResources : ResourceDictionary
{
    /// <summary>
    /// InitializeComponent fills the dictionary from the XAML; otherwise it stays empty.
    /// </summary>
    public AppStyleResources() => InitializeComponent();
}
