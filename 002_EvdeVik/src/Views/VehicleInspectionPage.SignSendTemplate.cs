/*
 * Defines three enums with Hidden and Shown states and builds the view for the sign-and-send step
 * of the inspection carousel. CreateSignSendItemView lays out a grid with the hint and reset
 * controls sharing the top row, the step's Question text below them, and the back and send buttons
 * at the bottom. Both buttons take their commands from the carousel's binding context and pass the
 * step item as the parameter. GetResource searches the page's resources, then the application's,
 * and GetThemeColor uses it to pick a light or dark key.
 */
namespace EvdeVik.Views;

using EvdeVik.Models.Checklist;
using EvdeVik.Models.VehicleInspection;
using EvdeVik.Resx;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

/// <summary>
/// Hidden is 0 in each of these enums, so a default value means Hidden.
/// </summary>
public enum HintButtonState
{
    Hidden = 0,
    Shown = 1
}

public enum ResetButtonState
{
    Hidden = 0,
    Shown = 1
}

public enum SendButtonState
{
    Hidden = 0,
    Shown = 1
}

public partial class VehicleInspectionPage : BaseContentPage
{
    private DataTemplate CreateSignSendItemTemplate()
    {
        // The factory runs for each item the template renders, so no two steps share a view or
        // button.
        return new DataTemplate(CreateSignSendItemView);
    }

    private View CreateSignSendItemView()
    {
        // Row 0 takes the height of its content, and rows 1 to 3 split the rest 1:3:1. With 500
        // units left, row 2 gets 300 and rows 1 and 3 get 100 each. Nothing is placed in row 2,
        // and every child spans both columns.
        var itemGrid = new Grid
        {
            VerticalOptions = LayoutOptions.Fill,
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star)
            },
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star),
                new RowDefinition(new GridLength(3, GridUnitType.Star)),
                new RowDefinition(GridLength.Star)
            }
        };

        var hintButton = new ContentView
        {
            Margin = new Thickness(0, 3, 5, 3),
            MinimumHeightRequest = 5,
            BackgroundColor = Colors.Transparent,
            ControlTemplate = (ControlTemplate)GetResource("HintButtonControl")
        };
        Grid.SetRow(hintButton, 0);
        Grid.SetColumn(hintButton, 0);
        Grid.SetColumnSpan(hintButton, 2);
        itemGrid.Children.Add(hintButton);

        var resetButton = new ContentView
        {
            Margin = new Thickness(3, 5, 0, 3),
            HorizontalOptions = LayoutOptions.Start,
            MinimumHeightRequest = 5,
            ControlTemplate = (ControlTemplate)GetResource("ResetButtonControl")
        };
        // This is the same cell as the hint control. Because it is added after the hint, it is
        // drawn on top of it, and HorizontalOptions Start keeps it to the left.
        Grid.SetRow(resetButton, 0);
        Grid.SetColumn(resetButton, 0);
        Grid.SetColumnSpan(resetButton, 2);
        resetButton.SetAppThemeColor(VisualElement.BackgroundColorProperty,
            (Color)GetResource("LightControlBackgroundColor"),
            (Color)GetResource("DarkControlBackgroundColor"));
        itemGrid.Children.Add(resetButton);

        var questionLabel = new Label
        {
            HorizontalOptions = LayoutOptions.Center,
            Margin = new Thickness(10, 10, 10, 0),
            Style = (Style)GetResource("LabelQuestionStyle")
        };
        Grid.SetRow(questionLabel, 1);
        Grid.SetColumn(questionLabel, 0);
        Grid.SetColumnSpan(questionLabel, 2);
        // Question is read from the step item, which the view inherits as its binding context.
        questionLabel.SetBinding(Label.TextProperty, "Question");
        itemGrid.Children.Add(questionLabel);

        var buttonStack = new StackLayout
        {
            HorizontalOptions = LayoutOptions.Center,
            Spacing = 18,
            VerticalOptions = LayoutOptions.End,
            Orientation = StackOrientation.Horizontal,
            Margin = new Thickness(0, 0, 0, 20)
        };
        Grid.SetRow(buttonStack, 3);
        Grid.SetColumn(buttonStack, 0);
        Grid.SetColumnSpan(buttonStack, 2);

        var backButton = new Button
        {
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 50,
            HeightRequest = 50,
            Padding = new Thickness(0),
            CornerRadius = 25,
            FontSize = 25,
            FontFamily = (OnPlatform<string>)GetResource("FaSolid"),
            Text = "←"
        };
        // The command comes from the carousel's binding context, while the '.' binding passes this
        // button's own binding context, which is the step item.
        backButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.BackwardCommand", source: InspectionCarousel));
        backButton.SetBinding(Button.CommandParameterProperty, ".");
        backButton.SetAppThemeColor(VisualElement.BackgroundColorProperty,
            (Color)GetResource("PrimaryActionColor"),
            (Color)GetResource("SecondaryActionColor"));
        backButton.SetAppThemeColor(Button.TextColorProperty,
            (Color)GetResource("LightControlBackgroundColor"),
            (Color)GetResource("DarkBackgroundColor"));

        // GetThemeColor is called once while the view is built, so these state colors keep the
        // theme that was active at that moment.
        var normalState = new VisualState { Name = "Normal" };
        normalState.Setters.Add(new Setter
        {
            Property = VisualElement.BackgroundColorProperty,
            Value = GetThemeColor("PrimaryActionColor", "SecondaryActionColor")
        });
        var pressedState = new VisualState { Name = "Pressed" };
        pressedState.Setters.Add(new Setter
        {
            Property = VisualElement.BackgroundColorProperty,
            Value = GetThemeColor("AccentColor", "AccentColor")
        });
        var disabledState = new VisualState { Name = "Disabled" };
        disabledState.Setters.Add(new Setter
        {
            Property = VisualElement.BackgroundColorProperty,
            Value = GetThemeColor("VeryLightGray", "Gray")
        });
        var commonStates = new VisualStateGroup { Name = "CommonStates" };
        commonStates.States.Add(normalState);
        commonStates.States.Add(pressedState);
        commonStates.States.Add(disabledState);
        VisualStateManager.SetVisualStateGroups(backButton, new VisualStateGroupList { commonStates });
        buttonStack.Children.Add(backButton);

        // Its BackgroundColor is a fixed local value, so it takes precedence over
        // ShadowButtonStyle and stays the same in both themes.
        var sendButton = new Button
        {
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 250,
            FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Button)),
            FontAttributes = FontAttributes.Bold,
            CornerRadius = 8,
            Style = (Style)GetResource("ShadowButtonStyle"),
            BackgroundColor = (Color)GetResource("LightPrimaryColor"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Text = AppResources.Send,
            AutomationId = "Button_SignSend"
        };
        sendButton.SetAppThemeColor(Button.TextColorProperty,
            (Color)GetResource("LightControlBackgroundColor"),
            (Color)GetResource("DarkBackgroundColor"));
        sendButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.SendInspectionCommand", source: InspectionCarousel));
        sendButton.SetBinding(Button.CommandParameterProperty, ".");

        // A Button with a Command is disabled while CanExecute returns false. The trigger then
        // applies these two colors, and MAUI restores the previous ones when IsEnabled turns true
        // again.
        var disabledTrigger = new Trigger(typeof(Button))
        {
            Property = VisualElement.IsEnabledProperty,
            Value = false
        };
        disabledTrigger.Setters.Add(new Setter
        {
            Property = VisualElement.BackgroundColorProperty,
            Value = GetResource("DisabledButtonColor")
        });
        disabledTrigger.Setters.Add(new Setter
        {
            Property = Button.TextColorProperty,
            Value = GetResource("ChecklistBackgroundStart")
        });
        sendButton.Triggers.Add(disabledTrigger);
        buttonStack.Children.Add(sendButton);

        itemGrid.Children.Add(buttonStack);

        var outerGrid = new Grid();
        outerGrid.Children.Add(itemGrid);

        return new ContentView
        {
            Style = (Style)GetResource("ContentStyle"),
            Content = outerGrid
        };
    }

    /// <summary>
    /// A missing key gives null here rather than throwing, unlike FindResource, whose application
    /// lookup uses the indexer. The casts at the call sites then pass that null on for reference
    /// types.
    /// </summary>
    private object GetResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }

    /// <summary>
    /// A null Application.Current makes the comparison false, so the light key is used.
    /// </summary>
    private Color GetThemeColor(string lightKey, string darkKey)
    {
        return Application.Current?.RequestedTheme == AppTheme.Dark
            ? (Color)GetResource(darkKey)
            : (Color)GetResource(lightKey);
    }
}
