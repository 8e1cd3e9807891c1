// Stand-in for SkiaSharp.Views.Maui on net10.0: a plain MAUI view that, when invalidated, raises
// PaintSurface with a real raster SkiaSharp surface of the view's size. Not the package's code.
using Microsoft.Maui.Controls;

namespace SkiaSharp.Views.Maui.Controls;

public class SKCanvasView : View
{
    public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

    // Size in pixels of the last surface painted; empty until the first paint.
    public SKSize CanvasSize { get; private set; }

    // Paints once on a new surface: the laid-out size, else the requested size, else 1x1.
    public void InvalidateSurface()
    {
        var width = PixelSize(Width, WidthRequest);
        var height = PixelSize(Height, HeightRequest);
        var info = new SKImageInfo(width, height, SKImageInfo.PlatformColorType, SKAlphaType.Premul);
        using var surface = SKSurface.Create(info);
        CanvasSize = new SKSize(width, height);
        OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info));
    }

    protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e) => PaintSurface?.Invoke(this, e);

    private static int PixelSize(double actual, double requested) =>
        actual > 0 ? (int)Math.Ceiling(actual) : requested > 0 ? (int)Math.Ceiling(requested) : 1;
}
