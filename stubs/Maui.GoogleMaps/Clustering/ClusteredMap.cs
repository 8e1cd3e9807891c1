// Stand-in for Maui.GoogleMaps.Clustering on net10.0: a map that holds its cluster settings (there is no clusterer here,
// so Cluster() has nothing to do) and raises ClusterClicked when SendClusterClicked stands for a tap on a cluster. Not the package's code.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Maui.GoogleMaps.Clustering;

public class ClusteredMap : Map
{
    public static readonly BindableProperty IsClusteringEnabledProperty = BindableProperty.Create(nameof(IsClusteringEnabled), typeof(bool), typeof(ClusteredMap), true);

    public static readonly BindableProperty ShowLabelsByDefaultProperty = BindableProperty.Create(nameof(ShowLabelsByDefault), typeof(bool), typeof(ClusteredMap), false);

    public bool IsClusteringEnabled
    {
        get => (bool)GetValue(IsClusteringEnabledProperty);
        set => SetValue(IsClusteringEnabledProperty, value);
    }

    public bool ShowLabelsByDefault
    {
        get => (bool)GetValue(ShowLabelsByDefaultProperty);
        set => SetValue(ShowLabelsByDefaultProperty, value);
    }

    /// <summary>Options for clusters of generic pins.</summary>
    public ClusterOptions GenericClusterOptions { get; } = new();

    /// <summary>Options for clusters of place pins.</summary>
    public ClusterOptions LocationClusterOptions { get; } = new();

    public event EventHandler<ClusterClickedEventArgs>? ClusterClicked;

    public void Cluster()
    {
    }

    /// <summary>A tap on a cluster of these pins: raises ClusterClicked.</summary>
    public bool SendClusterClicked(IEnumerable<Pin> pins)
    {
        var list = pins.ToList();
        var position = list.Count == 0 ? default : global::Maui.GoogleMaps.Bounds.FromPositions(list.Select(p => p.Position)).Center;
        var args = new ClusterClickedEventArgs(list, position);
        ClusterClicked?.Invoke(this, args);
        return args.Handled;
    }
}

public sealed class ClusterOptions
{
    public bool AlwaysShowLabels { get; private set; }

    public int MinimumClusterSize { get; private set; } = 4;

    public int MaximumClusterZoom { get; private set; } = 21;

    public bool EnableBuckets { get; set; } = true;

    public Color? AllBucketColor { get; private set; }

    public void SetAlwaysShowLabels(bool alwaysShowLabels) => AlwaysShowLabels = alwaysShowLabels;

    public void SetMinimumClusterSize(int minimumClusterSize) => MinimumClusterSize = minimumClusterSize;

    public void SetMaximumClusterZoom(int maximumClusterZoom) => MaximumClusterZoom = maximumClusterZoom;

    public void SetAllBucketColors(Color color) => AllBucketColor = color;
}

public sealed class ClusterClickedEventArgs : EventArgs
{
    public ClusterClickedEventArgs(IEnumerable<Pin> pins, Position position)
    {
        Pins = pins;
        ItemsCount = pins.Count();
        Position = position;
    }

    public IEnumerable<Pin> Pins { get; }

    public int ItemsCount { get; }

    public Position Position { get; }

    public bool Handled { get; set; }
}
