// Stand-in for SkiaSharp.Views.Maui on net10.0: the namespace SkiaSharp.Views.Maui.Controls.Compatibility,
// which MapPage imports and uses nothing from, so that its using resolves. Not the package's code.
namespace SkiaSharp.Views.Maui.Controls.Compatibility;

internal static class NamespaceMarker
{
}
