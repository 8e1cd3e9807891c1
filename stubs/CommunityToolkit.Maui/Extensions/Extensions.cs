// Stand-in for CommunityToolkit.Maui on net10.0: the app imports this namespace but uses nothing from it; this type only
// makes the namespace exist. Not the package's code.
namespace CommunityToolkit.Maui.Extensions;

internal static class NamespaceMarker
{
}
