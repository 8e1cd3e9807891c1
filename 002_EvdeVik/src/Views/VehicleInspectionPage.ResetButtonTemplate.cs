/*
 * Builds the round reset button used inside each inspection carousel step. Its command comes from
 * the carousel's binding context, and its parameter comes from the step being shown. Styling
 * resources are looked up first in the page's dictionary and then in the application's.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace EvdeVik.Views;

public partial class VehicleInspectionPage : BaseContentPage
{
    private DataTemplate CreateResetInspectionButtonTemplate()
    {
        return new DataTemplate(() =>
        {
            var resetButton = new Button();
            resetButton.HeightRequest = 44;
            resetButton.WidthRequest = 44;
            resetButton.HorizontalOptions = LayoutOptions.Start;
            resetButton.VerticalOptions = LayoutOptions.Start;
            // A radius of 22 is half the 44 size, so the button draws as a circle.
            resetButton.CornerRadius = 22;
            resetButton.Style = (Style)FindResource("RoundShadowButtonStyle");
            // Binding through InspectionCarousel gives every step the page-level command rather
            // than one looked up on the step item.
            resetButton.SetBinding(Button.CommandProperty,
                new Binding("BindingContext.ResetInspectionCommand", source: InspectionCarousel));
            // Passes the BindingContext of the templated parent's Parent, which is the current
            // step.
            resetButton.SetBinding(Button.CommandParameterProperty,
                new Binding("Parent.BindingContext", source: RelativeBindingSource.TemplatedParent));
            resetButton.Text = "↺";
            resetButton.FontFamily = (string)FindResource("FaSolid");
            resetButton.FontSize = 22;
            resetButton.TextColor = (Color)FindResource("LightPrimaryColor");
            return resetButton;
        });
    }

    /// <summary>
    /// Page resources take precedence over application resources with the same key.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        return Application.Current.Resources[key];
    }
}
