/*
 * The search list row template, built in code from CreateGlyphSource, AddRunningConditions and
 * FindStaticResource, so the icon and title change colour only when both running conditions hold.
 */
using EvdeVik.ApiService.Dto;

namespace EvdeVik.Views;

public partial class MapPage : BaseContentPage
{
    public bool CheckClicked(Frame button, bool isClicked = true)
    {
        // A key that is missing, or that is not a Style, leaves Style null because of the as cast.
        button.Style = isClicked ? Resources["FrameClicked"] as Style : Resources["FrameNoClicked"] as Style;
        return isClicked;
    }

    /// <summary>
    /// Each row has a fixed 18-unit icon column, and title and driver share the rest 5:4. A
    /// 334-wide grid minus 18 padding minus 18 leaves 298, which gives about 165.6 for the title
    /// and 132.4 for the driver.
    /// </summary>
    private Grid CreateEquipmentItemTemplate()
    {
        var grid = new Grid
        {
            HeightRequest = 33,
            Padding = new Thickness(10, 3, 8, 0),
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(18)),
                new ColumnDefinition(new GridLength(5, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(4, GridUnitType.Star))
            },
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto)
            }
        };

        var icon = new Image
        {
            WidthRequest = 13,
            HeightRequest = 13,
            Source = CreateGlyphSource(12, "Gray")
        };
        Grid.SetColumn(icon, 0);
        // The icon becomes a size-14 LightPrimaryColor glyph only while both conditions hold.
        // Otherwise it stays the gray size-12 glyph.
        var iconTrigger = new MultiTrigger(typeof(Image));
        AddRunningConditions(iconTrigger);
        iconTrigger.Setters.Add(new Setter { Property = Image.SourceProperty, Value = CreateGlyphSource(14, "LightPrimaryColor") });
        icon.Triggers.Add(iconTrigger);
        grid.Children.Add(icon);

        var titleLabel = new Label
        {
            Padding = new Thickness(0),
            Margin = new Thickness(0),
            FontSize = 14,
            LineBreakMode = LineBreakMode.TailTruncation
        };
        Grid.SetColumn(titleLabel, 1);
        titleLabel.SetBinding(Label.TextProperty, nameof(EquipmentDTO.Title));
        var titleTrigger = new MultiTrigger(typeof(Label));
        AddRunningConditions(titleTrigger);
        titleTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindStaticResource("LightPrimaryColor") });
        titleLabel.Triggers.Add(titleTrigger);
        // Binds to SearchList's context rather than the row, so one page-level flag switches every
        // row to TitleWithVehicleNumber.
        var vehicleNumberTrigger = new DataTrigger(typeof(Label))
        {
            Binding = new Binding("BindingContext.IsVehicleNumberVisible", source: SearchList),
            Value = "True"
        };
        vehicleNumberTrigger.Setters.Add(new Setter { Property = Label.TextProperty, Value = new Binding("TitleWithVehicleNumber") });
        titleLabel.Triggers.Add(vehicleNumberTrigger);
        grid.Children.Add(titleLabel);

        var driverLabel = new Label
        {
            VerticalOptions = LayoutOptions.Center,
            FontSize = 14,
            LineBreakMode = LineBreakMode.TailTruncation
        };
        Grid.SetColumn(driverLabel, 2);
        driverLabel.SetBinding(Label.TextProperty, nameof(EquipmentDTO.DriverName));
        // The driver colour follows the app theme: LighterGray in light mode, DarkTextColor in
        // dark mode.
        driverLabel.SetAppThemeColor(Label.TextColorProperty, FindStaticResource("LighterGray") as Color, FindStaticResource("DarkTextColor") as Color);
        grid.Children.Add(driverLabel);

        return grid;
    }

    private FontImageSource CreateGlyphSource(double size, string colorKey)
    {
        var source = new FontImageSource
        {
            FontFamily = FindStaticResource("FaSolid") as OnPlatform<string>,
            Size = size,
            Color = FindStaticResource(colorKey) as Color
        };
        // Both the gray and the highlighted source bind Glyph to the row's EquipmentDTO, so the
        // trigger changes only size and colour.
        source.SetBinding(FontImageSource.GlyphProperty, nameof(EquipmentDTO.Glyph));
        return source;
    }

    private void AddRunningConditions(MultiTrigger trigger)
    {
        // A MultiTrigger fires only when every condition matches: EngineRunning must be "True" and
        // the converted Latency must be "False".
        trigger.Conditions.Add(new BindingCondition
        {
            Binding = new Binding("EngineRunning"),
            Value = "True"
        });
        trigger.Conditions.Add(new BindingCondition
        {
            Binding = new Binding("Latency", converter: FindStaticResource("HighLatencyConverter") as IValueConverter),
            Value = "False"
        });
    }

    private object FindStaticResource(string key)
    {
        // Looks in the page resources first, then the application resources. Returns null if
        // neither has the key or Application.Current is null.
        if (Resources.TryGetValue(key, out var value))
            return value;

        return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
    }
}
