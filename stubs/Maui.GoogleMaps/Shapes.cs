// Stand-in for Maui.GoogleMaps on net10.0: polylines and circles drawn on a map. They only hold what the code sets. Not the package's code.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Collections.ObjectModel;

namespace Maui.GoogleMaps;

/// <summary>
/// Unlike the package's Polyline, this one has no IsClickable, ZIndex, Tag or Clicked event.
/// </summary>
public class Polyline : BindableObject
{
    public static readonly BindableProperty StrokeColorProperty = BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(Polyline), Colors.Blue);
    public static readonly BindableProperty StrokeWidthProperty = BindableProperty.Create(nameof(StrokeWidth), typeof(float), typeof(Polyline), 1f);

    public IList<Position> Positions { get; } = new ObservableCollection<Position>();

    public Color StrokeColor
    {
        get => (Color)GetValue(StrokeColorProperty);
        set => SetValue(StrokeColorProperty, value);
    }

    public float StrokeWidth
    {
        get => (float)GetValue(StrokeWidthProperty);
        set => SetValue(StrokeWidthProperty, value);
    }
}

/// <summary>
/// Like the Polyline here, it lacks the package's IsClickable, ZIndex, Tag and Clicked event.
/// </summary>
public class Circle : BindableObject
{
    public static readonly BindableProperty CenterProperty = BindableProperty.Create(nameof(Center), typeof(Position), typeof(Circle), default(Position));
    public static readonly BindableProperty RadiusProperty = BindableProperty.Create(nameof(Radius), typeof(Distance), typeof(Circle), default(Distance));
    public static readonly BindableProperty StrokeColorProperty = BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(Circle), Colors.Blue);
    public static readonly BindableProperty StrokeWidthProperty = BindableProperty.Create(nameof(StrokeWidth), typeof(float), typeof(Circle), 1f);
    public static readonly BindableProperty FillColorProperty = BindableProperty.Create(nameof(FillColor), typeof(Color), typeof(Circle), Colors.Blue);

    public Position Center
    {
        get => (Position)GetValue(CenterProperty);
        set => SetValue(CenterProperty, value);
    }

    public Distance Radius
    {
        get => (Distance)GetValue(RadiusProperty);
        set => SetValue(RadiusProperty, value);
    }

    public Color StrokeColor
    {
        get => (Color)GetValue(StrokeColorProperty);
        set => SetValue(StrokeColorProperty, value);
    }

    public float StrokeWidth
    {
        get => (float)GetValue(StrokeWidthProperty);
        set => SetValue(StrokeWidthProperty, value);
    }

    public Color FillColor
    {
        get => (Color)GetValue(FillColorProperty);
        set => SetValue(FillColorProperty, value);
    }
}
