// Stand-in for FreshMvvm.Maui's navigation containers on net10.0: a NavigationPage and a TabbedPage
// of NavigationPages that push and pop. Not the package's code.
using Microsoft.Maui.Controls;

namespace FreshMvvm.Maui;

public interface IFreshNavigationService
{
    Task PopPage(bool modal = false, bool animate = true);

    Task PopToRoot(bool animate = true);
}

public class FreshNavigationContainer : NavigationPage, IFreshNavigationService
{
    public FreshNavigationContainer(Page page) : base(page)
    {
    }

    public async Task PopPage(bool modal = false, bool animate = true)
    {
        if (modal)
            await Navigation.PopModalAsync(animate);
        else
            await PopAsync(animate);
    }

    public Task PopToRoot(bool animate = true) => PopToRootAsync(animate);
}

public class FreshTabbedNavigationContainer : TabbedPage, IFreshNavigationService
{
    private readonly List<Page> _tabbedPages = new();

    /// <summary>The tabs' root pages (each tab is a navigation container around one).</summary>
    public IEnumerable<Page> TabbedPages => _tabbedPages;

    /// <summary>Adds a tab with the page of T in a navigation container, and returns the container.</summary>
    public virtual Page AddTab<T>(string title, string icon, object? data = null) where T : FreshBasePageModel
    {
        var page = FreshPageModelResolver.ResolvePageModel<T>(data);
        var container = new FreshNavigationContainer(page) { Title = title };
        if (!string.IsNullOrEmpty(icon))
            container.IconImageSource = icon;
        _tabbedPages.Add(page);
        Children.Add(container);
        return container;
    }

    public async Task PopPage(bool modal = false, bool animate = true)
    {
        if (modal)
            await Navigation.PopModalAsync(animate);
        else
            await CurrentPage.Navigation.PopAsync(animate);
    }

    public Task PopToRoot(bool animate = true) => CurrentPage.Navigation.PopToRootAsync(animate);
}
