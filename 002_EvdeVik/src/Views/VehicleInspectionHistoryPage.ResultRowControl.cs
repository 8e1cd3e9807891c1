/*
 * Builds one inspection history row as a four-column grid: registration number, signing date, a
 * conclusion icon and a download button. Row values are read through TemplateBinding paths of the
 * form Parent.BindingContext.X. The download command is instead taken from the BindingContext of
 * InspectionHistoryList, with the row's Id as its parameter. Icons are font glyphs whose font
 * family and colours come from resources.
 */
using EvdeVik.Models.VehicleInspection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace EvdeVik.Views;

public partial class VehicleInspectionHistoryPage:BaseContentPage
{
	private Grid CreateInspectionHistoryItem()
	{
		var grid = new Grid
		{
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Margin = new Thickness(5, 8, 5, 8),
			BackgroundColor = Colors.Transparent
		};
		// The star widths are 2:2:1:1. Of 240 units of width, the four columns get 80, 80, 40 and
		// 40.
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

		var registrationLabel = new Label
		{
			FontSize = 17,
			FontAttributes = FontAttributes.Bold,
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center
		};
		Grid.SetColumn(registrationLabel, 0);
		registrationLabel.SetBinding(Label.TextProperty, new TemplateBinding("Parent.BindingContext.TruckRegistrationNumber"));
		grid.Children.Add(registrationLabel);

		var signedOnLabel = new Label
		{
			FontSize = 17,
			FontAttributes = FontAttributes.Bold,
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center
		};
		Grid.SetColumn(signedOnLabel, 1);
		// The stringFormat renders the SignedOn date as day-month-year with dashes.
		signedOnLabel.SetBinding(Label.TextProperty, new TemplateBinding("Parent.BindingContext.SignedOn", stringFormat: "{0:dd-MM-yyyy}"));
		grid.Children.Add(signedOnLabel);

		// The default source is the OffColor glyph. It stays for any conclusion that neither
		// trigger below matches.
		var conclusionImage = new Image
		{
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center,
			Margin = new Thickness(0, 0, 5, 0),
			Source = CreateGlyph("OffColor", "\uF057"),
			HeightRequest = 25,
			WidthRequest = 25
		};
		Grid.SetColumn(conclusionImage, 2);

		// While Conclusion equals Passed, the trigger swaps in the OnColor glyph, and the default
		// comes back when the value changes.
		var passedTrigger = new DataTrigger(typeof(Image))
		{
			Binding = new TemplateBinding("Parent.BindingContext.Conclusion"),
			Value = VehicleInspectionConclusion.Passed
		};
		passedTrigger.Setters.Add(new Setter { Property = Image.SourceProperty, Value = CreateGlyph("OnColor", "\uF058") });
		conclusionImage.Triggers.Add(passedTrigger);

		var rectifiedTrigger = new DataTrigger(typeof(Image))
		{
			Binding = new TemplateBinding("Parent.BindingContext.Conclusion"),
			Value = VehicleInspectionConclusion.Rectified
		};
		// Rectified gets its own glyph, coloured with the BusinessTrip resource.
		rectifiedTrigger.Setters.Add(new Setter { Property = Image.SourceProperty, Value = CreateGlyph("BusinessTrip", "\uE20E") });
		conclusionImage.Triggers.Add(rectifiedTrigger);

		grid.Children.Add(conclusionImage);

		var downloadButton = new ImageButton
		{
			BackgroundColor = Colors.Transparent,
			WidthRequest = 27,
			HeightRequest = 27
		};
		Grid.SetColumn(downloadButton, 3);
		// The command comes from the list's context, not the row's, so every row runs the same
		// command and tells rows apart by the Id passed as the parameter.
		downloadButton.SetBinding(ImageButton.CommandProperty, new Binding("BindingContext.DownloadReportCommand", source: InspectionHistoryList));
		downloadButton.SetBinding(ImageButton.CommandParameterProperty, new TemplateBinding("Parent.BindingContext.Id"));

		// The two states use the same glyph in different colours, so pressing only changes the
		// icon colour.
		var normalState = new VisualState { Name = "Normal" };
		normalState.Setters.Add(new Setter { Property = ImageButton.SourceProperty, Value = CreateGlyph("LightPrimaryColor", "\uF0ED") });

		var pressedState = new VisualState { Name = "Pressed" };
		pressedState.Setters.Add(new Setter { Property = ImageButton.SourceProperty, Value = CreateGlyph("AccentColor", "\uF0ED") });

		var stateGroup = new VisualStateGroup();
		stateGroup.States.Add(normalState);
		stateGroup.States.Add(pressedState);
		VisualStateManager.GetVisualStateGroups(downloadButton).Add(stateGroup);

		grid.Children.Add(downloadButton);

		return grid;
	}

	/// <summary>
	/// The font family is the FaSolid resource and the colour is the resource under colorKey.
	/// </summary>
	private FontImageSource CreateGlyph(string colorKey, string glyph)
	{
		return new FontImageSource
		{
			FontFamily = (OnPlatform<string>)FindResource("FaSolid"),
			Color = (Color)FindResource(colorKey),
			Glyph = glyph
		};
	}

	/// <summary>
	/// Looks in the page's resources first, then the application's, and returns null if neither has
	/// the key. A key defined in both places resolves to the page's value.
	/// </summary>
	private object FindResource(string key)
	{
		if (Resources.TryGetValue(key, out var value))
			return value;
		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
			return value;
		return null;
	}
}
