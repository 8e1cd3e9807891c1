// Stand-in for FreshMvvm.Maui's page-model navigation on net10.0: pushes and pops pages through the
// navigation of the page the model is bound to. Not the package's code.
using Microsoft.Maui.Controls;

namespace FreshMvvm.Maui;

public interface IPageModelCoreMethods
{
    /// <summary>Pushes the page of T. An Action&lt;T&gt; as data is run on the new model; other data goes to Init.</summary>
    Task PushPageModel<T>(object? data = null, bool modal = false, bool animate = true) where T : FreshBasePageModel;

    Task PushPageModel(Type pageModelType, object? data = null, bool modal = false, bool animate = true);

    Task PopPageModel(bool modal = false, bool animate = true);

    /// <summary>Pops, after giving data to the previous page model's ReverseInit.</summary>
    Task PopPageModel(object? data, bool modal = false, bool animate = true);

    Task PopToRoot(bool animate = true);
}

public class PageModelCoreMethods : IPageModelCoreMethods
{
    private readonly Page _page;
    private readonly FreshBasePageModel _pageModel;

    public PageModelCoreMethods(Page page, FreshBasePageModel pageModel)
    {
        _page = page;
        _pageModel = pageModel;
    }

    public Task PushPageModel<T>(object? data = null, bool modal = false, bool animate = true) where T : FreshBasePageModel =>
        PushPageModel(typeof(T), data, modal, animate);

    public async Task PushPageModel(Type pageModelType, object? data = null, bool modal = false, bool animate = true)
    {
        var page = FreshPageModelResolver.ResolvePageModel(pageModelType, data);
        ((FreshBasePageModel)page.BindingContext).PreviousPageModel = _pageModel;

        if (modal)
            await _page.Navigation.PushModalAsync(new FreshNavigationContainer(page), animate);
        else
            await _page.Navigation.PushAsync(page, animate);
    }

    public async Task PopPageModel(bool modal = false, bool animate = true)
    {
        if (modal)
            await _page.Navigation.PopModalAsync(animate);
        else
            await _page.Navigation.PopAsync(animate);
    }

    public Task PopPageModel(object? data, bool modal = false, bool animate = true)
    {
        if (data != null)
            _pageModel.PreviousPageModel?.ReverseInit(data);
        return PopPageModel(modal, animate);
    }

    public Task PopToRoot(bool animate = true) => _page.Navigation.PopToRootAsync(animate);
}
