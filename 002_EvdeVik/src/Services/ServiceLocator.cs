namespace EvdeVik.Services;

/// <summary>
/// Simply means "Get me the singleton instance of theservice the current app is using that can do TService". etc.
/// Resolve<INavigationService>
/// </summary>
public static class ServiceLocator
{
    public static TService Resolve<TService>() => Current.GetService<TService>();
    public static IServiceProvider Current => IPlatformApplication.Current.Services;
}
