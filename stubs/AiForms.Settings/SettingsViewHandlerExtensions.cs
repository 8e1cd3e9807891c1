// Stand-in for AiForms.Settings on net10.0: the handler registration the app calls. The settings view is a plain view
// here with no platform handler, so there is nothing to register. Not the package's code.
using Microsoft.Maui.Hosting;

namespace AiForms.Settings;

public static class SettingsViewHandlerExtensions
{
    public static IMauiHandlersCollection AddSettingsViewHandler(this IMauiHandlersCollection handlers) => handlers;
}
