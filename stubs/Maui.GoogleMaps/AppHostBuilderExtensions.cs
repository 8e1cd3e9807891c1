// Stand-in for Maui.GoogleMaps on net10.0: the builder extension the app calls. There is no map service to set up. Not the package's code.
using Microsoft.Maui.Hosting;

namespace Maui.GoogleMaps;

public static class AppHostBuilderExtensions
{
    public static MauiAppBuilder UseGoogleMaps(this MauiAppBuilder builder) => builder;
}
