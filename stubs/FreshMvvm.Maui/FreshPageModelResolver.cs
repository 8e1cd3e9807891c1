// Stand-in for FreshMvvm.Maui's page-model resolution on net10.0: makes the page model and its page
// through the app's service provider, binds them and calls Init. Not the package's code.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace FreshMvvm.Maui;

public interface IFreshPageModelMapper
{
    /// <summary>The assembly-qualified name of the page type for a page-model type.</summary>
    string GetPageTypeName(Type pageModelType);
}

/// <summary>Default mapping: XxxPageModel and XxxViewModel give XxxPage.</summary>
public class FreshPageModelMapper : IFreshPageModelMapper
{
    public string GetPageTypeName(Type pageModelType) =>
        pageModelType.AssemblyQualifiedName!.Replace("PageModel", "Page").Replace("ViewModel", "Page");
}

public static class FreshPageModelResolver
{
    public static IFreshPageModelMapper PageModelMapper { get; set; } = new FreshPageModelMapper();

    public static Page ResolvePageModel<T>() where T : FreshBasePageModel => ResolvePageModel(typeof(T), null);

    public static Page ResolvePageModel<T>(object? initData) where T : FreshBasePageModel => ResolvePageModel(typeof(T), initData);

    /// <summary>
    /// Makes the page model and its page (from the services, or with their constructor arguments
    /// taken from the services), sets the page's BindingContext and calls Init with the data. An
    /// Action&lt;TModel&gt; as data is run on the new model instead.
    /// </summary>
    public static Page ResolvePageModel(Type pageModelType, object? data)
    {
        var services = IPlatformApplication.Current?.Services
            ?? throw new InvalidOperationException("IPlatformApplication.Current is not set: no services to make page models with.");

        var pageModel = (FreshBasePageModel)Create(services, pageModelType);
        var pageTypeName = PageModelMapper.GetPageTypeName(pageModelType);
        var pageType = Type.GetType(pageTypeName)
            ?? throw new InvalidOperationException($"No page type {pageTypeName} for {pageModelType.FullName}.");
        var page = (Page)Create(services, pageType);

        pageModel.Bind(page);
        if (data is Delegate setter && setter.Method.GetParameters() is [var parameter] && parameter.ParameterType.IsInstanceOfType(pageModel))
        {
            setter.DynamicInvoke(pageModel);
            pageModel.Init(null);
        }
        else
        {
            pageModel.Init(data);
        }
        page.BindingContext = pageModel;
        return page;
    }

    private static object Create(IServiceProvider services, Type type) =>
        services.GetService(type) ?? ActivatorUtilities.CreateInstance(services, type);
}
