// Stand-in for SkiaSharp.Views.Maui on net10.0: UseSkiaSharp. No platform handler is registered
// (there is no screen); SKCanvasView paints by itself. Not the package's code.
using Microsoft.Maui.Hosting;

namespace SkiaSharp.Views.Maui.Controls.Hosting;

public static class AppHostBuilderExtensions
{
    public static MauiAppBuilder UseSkiaSharp(this MauiAppBuilder builder) => builder;
}
