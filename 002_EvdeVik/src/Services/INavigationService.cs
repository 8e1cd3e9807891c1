/*
 * Maps each root container kind to a FreshMvvm navigation service and declares switching between
 * them.
 */
using FreshMvvm.Maui;

namespace EvdeVik.Services;

/// <summary>
/// Loading is pinned to zero, so Login and MainTabs take 1 and 2.
/// </summary>
public enum NavigationContainer {
    Loading = 0,
    Login,
    MainTabs
}
public interface INavigationService
{
    void AddNavigationContainer(NavigationContainer container, IFreshNavigationService navigationService);
    IFreshNavigationService GetNavigationContainer(NavigationContainer container);
    Task SwitchSelectedRootContainer(NavigationContainer container, bool rebuild = false, bool settingsOnly = false);
    bool IsPageTabbedNavigationPage(Microsoft.Maui.Controls.Page page);
}
