// Stand-in for LiveChartsCore.SkiaSharpView.Maui on net10.0: PieChart as a plain MAUI view that
// holds the series set or bound on it (no drawing). Not the package's code.
using Microsoft.Maui.Controls;

namespace LiveChartsCore.SkiaSharpView.Maui;

public class PieChart : View
{
    public static readonly BindableProperty SeriesProperty =
        BindableProperty.Create(nameof(Series), typeof(IEnumerable<ISeries>), typeof(PieChart));

    public IEnumerable<ISeries> Series
    {
        get => (IEnumerable<ISeries>)GetValue(SeriesProperty);
        set => SetValue(SeriesProperty, value);
    }
}
