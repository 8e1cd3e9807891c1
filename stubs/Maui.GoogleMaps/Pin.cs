// Stand-in for Maui.GoogleMaps on net10.0: a map pin (with the fork's colour, angle and font-icon members) and its icon
// descriptors. It only holds what the code sets. Not the package's code.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Maui.GoogleMaps;

public enum PinType
{
    Generic,
    Place,
    SavedPin,
    SearchResult
}

/// <summary>
/// Holds only a bundle name, while the package's BitmapDescriptor can also describe default
/// markers, streams and views.
/// </summary>
public sealed class BitmapDescriptor
{
    internal BitmapDescriptor(string bundleName)
    {
        BundleName = bundleName;
    }

    public string BundleName { get; }
}

/// <summary>
/// FromBundle is the only factory here, while the package's also has DefaultMarker, FromStream,
/// FromResource and FromView.
/// </summary>
public static class BitmapDescriptorFactory
{
    public static BitmapDescriptor FromBundle(string bundleName) => new(bundleName);
}

/// <summary>
/// The package's Pin also has Rotation, Flat, Transparency and IsVisible, which this stub lacks.
/// </summary>
public class Pin : BindableObject
{
    public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(Pin));
    public static readonly BindableProperty AddressProperty = BindableProperty.Create(nameof(Address), typeof(string), typeof(Pin));
    public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(Position), typeof(Pin), default(Position));
    public static readonly BindableProperty TypeProperty = BindableProperty.Create(nameof(Type), typeof(PinType), typeof(Pin), PinType.Generic);
    public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(BitmapDescriptor), typeof(Pin));
    public static readonly BindableProperty IsDraggableProperty = BindableProperty.Create(nameof(IsDraggable), typeof(bool), typeof(Pin), false);
    public static readonly BindableProperty AnchorProperty = BindableProperty.Create(nameof(Anchor), typeof(Point), typeof(Pin), new Point(0.5, 1));
    public static readonly BindableProperty InfoWindowAnchorProperty = BindableProperty.Create(nameof(InfoWindowAnchor), typeof(Point), typeof(Pin), new Point(0.5, 0));
    public static readonly BindableProperty ZIndexProperty = BindableProperty.Create(nameof(ZIndex), typeof(int), typeof(Pin), 0);
    public static readonly BindableProperty PinColorProperty = BindableProperty.Create(nameof(PinColor), typeof(Color), typeof(Pin));
    public static readonly BindableProperty GroupColorProperty = BindableProperty.Create(nameof(GroupColor), typeof(Color), typeof(Pin));
    public static readonly BindableProperty AngleProperty = BindableProperty.Create(nameof(Angle), typeof(int), typeof(Pin), 0);
    public static readonly BindableProperty HasAngleProperty = BindableProperty.Create(nameof(HasAngle), typeof(bool), typeof(Pin), false);
    public static readonly BindableProperty FontIconProperty = BindableProperty.Create(nameof(FontIcon), typeof(FontImageSource), typeof(Pin));

    public string? Label
    {
        get => (string?)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public string? Address
    {
        get => (string?)GetValue(AddressProperty);
        set => SetValue(AddressProperty, value);
    }

    public Position Position
    {
        get => (Position)GetValue(PositionProperty);
        set => SetValue(PositionProperty, value);
    }

    public PinType Type
    {
        get => (PinType)GetValue(TypeProperty);
        set => SetValue(TypeProperty, value);
    }

    public BitmapDescriptor? Icon
    {
        get => (BitmapDescriptor?)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public bool IsDraggable
    {
        get => (bool)GetValue(IsDraggableProperty);
        set => SetValue(IsDraggableProperty, value);
    }

    public Point Anchor
    {
        get => (Point)GetValue(AnchorProperty);
        set => SetValue(AnchorProperty, value);
    }

    public Point InfoWindowAnchor
    {
        get => (Point)GetValue(InfoWindowAnchorProperty);
        set => SetValue(InfoWindowAnchorProperty, value);
    }

    public int ZIndex
    {
        get => (int)GetValue(ZIndexProperty);
        set => SetValue(ZIndexProperty, value);
    }

    public Color? PinColor
    {
        get => (Color?)GetValue(PinColorProperty);
        set => SetValue(PinColorProperty, value);
    }

    public Color? GroupColor
    {
        get => (Color?)GetValue(GroupColorProperty);
        set => SetValue(GroupColorProperty, value);
    }

    public int Angle
    {
        get => (int)GetValue(AngleProperty);
        set => SetValue(AngleProperty, value);
    }

    public bool HasAngle
    {
        get => (bool)GetValue(HasAngleProperty);
        set => SetValue(HasAngleProperty, value);
    }

    public FontImageSource? FontIcon
    {
        get => (FontImageSource?)GetValue(FontIconProperty);
        set => SetValue(FontIconProperty, value);
    }

    public object? Tag { get; set; }
}
