// Stand-in for Maui.GoogleMaps on net10.0: the arguments of the map events the app handles. Not the package's code.
namespace Maui.GoogleMaps;

public sealed class MapClickedEventArgs : EventArgs
{
    public MapClickedEventArgs(Position point)
    {
        Point = point;
    }

    public Position Point { get; }
}

public sealed class PinClickedEventArgs : EventArgs
{
    public PinClickedEventArgs(Pin pin)
    {
        Pin = pin;
    }

    public Pin Pin { get; }

    /// <summary>Set by a handler to keep the map from selecting the pin.</summary>
    public bool Handled { get; set; }
}

public sealed class SelectedPinChangedEventArgs : EventArgs
{
    public SelectedPinChangedEventArgs(Pin? selectedPin)
    {
        SelectedPin = selectedPin;
    }

    public Pin? SelectedPin { get; }
}

public sealed class CameraIdledEventArgs : EventArgs
{
    public CameraIdledEventArgs(CameraPosition position)
    {
        Position = position;
    }

    public CameraPosition Position { get; }
}
