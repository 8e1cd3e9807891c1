/*
 * Gives the shared style dictionary a click handler, OnTryAgainClicked, that does nothing.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EvdeVik.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AppStyleResources : ResourceDictionary
{
    private void OnTryAgainClicked(object? sender, EventArgs e)
    {
    }
}
