// Stand-in for CommunityToolkit.Maui on net10.0: a drawing view that holds its lines (no screen to draw on; CompleteLine
// adds a stroke as a finger would) and GetImageStream, which draws lines into a PNG with SkiaSharp. Not the package's code.
using CommunityToolkit.Maui.Core;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using SkiaSharp;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace CommunityToolkit.Maui.Views;

/// <summary>
/// This line has only a color, a width and points, unlike the toolkit's, which also carries
/// smoothing and granularity settings and can render itself to an image.
/// </summary>
public class DrawingLine : IDrawingLine
{
    public Color LineColor { get; set; } = Colors.Black;

    public float LineWidth { get; set; } = 5;

    public ObservableCollection<PointF> Points { get; set; } = new();
}

/// <summary>
/// Nothing is drawn on screen and no touch is read here, unlike the toolkit's view. Strokes arrive
/// only through CompleteLine or by setting Lines, and IsMultiLineModeEnabled and
/// ShouldClearOnFinish act only inside CompleteLine.
/// </summary>
public class DrawingView : View
{
    public static readonly BindableProperty LinesProperty = BindableProperty.Create(nameof(Lines),
        typeof(ObservableCollection<IDrawingLine>), typeof(DrawingView), null, BindingMode.TwoWay,
        defaultValueCreator: _ => new ObservableCollection<IDrawingLine>());

    public static readonly BindableProperty LineColorProperty = BindableProperty.Create(nameof(LineColor),
        typeof(Color), typeof(DrawingView), Colors.Black);

    public static readonly BindableProperty LineWidthProperty = BindableProperty.Create(nameof(LineWidth),
        typeof(float), typeof(DrawingView), 5f);

    public static readonly BindableProperty IsMultiLineModeEnabledProperty = BindableProperty.Create(nameof(IsMultiLineModeEnabled),
        typeof(bool), typeof(DrawingView), false);

    public static readonly BindableProperty ShouldClearOnFinishProperty = BindableProperty.Create(nameof(ShouldClearOnFinish),
        typeof(bool), typeof(DrawingView), false);

    public static readonly BindableProperty DrawingLineCompletedCommandProperty = BindableProperty.Create(nameof(DrawingLineCompletedCommand),
        typeof(ICommand), typeof(DrawingView));

    public ObservableCollection<IDrawingLine> Lines
    {
        get => (ObservableCollection<IDrawingLine>)GetValue(LinesProperty);
        set => SetValue(LinesProperty, value);
    }

    public Color LineColor
    {
        get => (Color)GetValue(LineColorProperty);
        set => SetValue(LineColorProperty, value);
    }

    public float LineWidth
    {
        get => (float)GetValue(LineWidthProperty);
        set => SetValue(LineWidthProperty, value);
    }

    public bool IsMultiLineModeEnabled
    {
        get => (bool)GetValue(IsMultiLineModeEnabledProperty);
        set => SetValue(IsMultiLineModeEnabledProperty, value);
    }

    public bool ShouldClearOnFinish
    {
        get => (bool)GetValue(ShouldClearOnFinishProperty);
        set => SetValue(ShouldClearOnFinishProperty, value);
    }

    public ICommand? DrawingLineCompletedCommand
    {
        get => (ICommand?)GetValue(DrawingLineCompletedCommandProperty);
        set => SetValue(DrawingLineCompletedCommandProperty, value);
    }

    public event EventHandler<DrawingLineCompletedEventArgs>? DrawingLineCompleted;

    /// <summary>A finished stroke through these points, as the user would draw it: the line is added to Lines and the
    /// completed event and command are raised.</summary>
    public IDrawingLine CompleteLine(IEnumerable<PointF> points)
    {
        var line = new DrawingLine
        {
            LineColor = LineColor,
            LineWidth = LineWidth,
            Points = new ObservableCollection<PointF>(points)
        };

        if (!IsMultiLineModeEnabled)
            Lines.Clear();
        Lines.Add(line);

        DrawingLineCompleted?.Invoke(this, new DrawingLineCompletedEventArgs(line));
        if (DrawingLineCompletedCommand?.CanExecute(line) == true)
            DrawingLineCompletedCommand.Execute(line);

        if (ShouldClearOnFinish)
            Lines.Clear();

        return line;
    }

    public void Clear() => Lines.Clear();

    /// <summary>Draws the lines, scaled to fit, into a PNG of the given size on the background; an empty stream when there
    /// are no points.</summary>
    public static ValueTask<Stream> GetImageStream(IEnumerable<IDrawingLine> lines, Size imageSize, Brush? background,
        CancellationToken token = default)
    {
        token.ThrowIfCancellationRequested();

        var drawn = lines.Where(l => l.Points.Count > 0).ToList();
        int width = (int)Math.Ceiling(imageSize.Width), height = (int)Math.Ceiling(imageSize.Height);
        if (drawn.Count == 0 || width <= 0 || height <= 0)
            return ValueTask.FromResult(Stream.Null);

        // Bounds of all points, widened by half the widest line, mapped onto the image keeping the aspect ratio.
        float margin = drawn.Max(l => l.LineWidth) / 2;
        float minX = drawn.SelectMany(l => l.Points).Min(p => p.X) - margin;
        float minY = drawn.SelectMany(l => l.Points).Min(p => p.Y) - margin;
        float maxX = drawn.SelectMany(l => l.Points).Max(p => p.X) + margin;
        float maxY = drawn.SelectMany(l => l.Points).Max(p => p.Y) + margin;
        float scale = Math.Min(width / Math.Max(maxX - minX, 1), height / Math.Max(maxY - minY, 1));

        using var surface = SKSurface.Create(new SKImageInfo(width, height, SKColorType.Rgba8888, SKAlphaType.Premul));
        var canvas = surface.Canvas;
        canvas.Clear(background is SolidColorBrush solid && solid.Color is not null ? ToSKColor(solid.Color) : SKColors.Transparent);
        canvas.Scale(scale);
        canvas.Translate(-minX, -minY);

        foreach (var line in drawn)
        {
            using var paint = new SKPaint
            {
                Color = ToSKColor(line.LineColor ?? Colors.Black),
                StrokeWidth = line.LineWidth,
                Style = SKPaintStyle.Stroke,
                StrokeCap = SKStrokeCap.Round,
                StrokeJoin = SKStrokeJoin.Round,
                IsAntialias = true
            };

            using var builder = new SKPathBuilder();
            builder.MoveTo(line.Points[0].X, line.Points[0].Y);
            foreach (var point in line.Points.Skip(1))
                builder.LineTo(point.X, point.Y);
            if (line.Points.Count == 1)
                builder.LineTo(line.Points[0].X, line.Points[0].Y);
            using var path = builder.Detach();
            canvas.DrawPath(path, paint);
        }

        using var image = surface.Snapshot();
        using var data = image.Encode(SKEncodedImageFormat.Png, 100);
        var stream = new MemoryStream();
        data.SaveTo(stream);
        stream.Position = 0;
        return ValueTask.FromResult<Stream>(stream);
    }

    static SKColor ToSKColor(Color color) =>
        new((byte)(color.Red * 255), (byte)(color.Green * 255), (byte)(color.Blue * 255), (byte)(color.Alpha * 255));
}
