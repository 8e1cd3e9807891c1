// Stand-in for Maui.GoogleMaps on net10.0: the app imports this namespace but uses nothing from it; this type only
// makes the namespace exist. Not the package's code.
namespace Maui.GoogleMaps.Logics.Abstraction;

internal static class NamespaceMarker
{
}
