/*
 * Gives a page model's page type name by renaming PageModel to View, then ViewModel to Page.
 */
using FreshMvvm.Maui;

namespace EvdeVik.Helpers.Extensions;

public class MvvmPageMapper : IFreshPageModelMapper
{
    public string GetPageTypeName(Type pageModelType)
    {
        return pageModelType.AssemblyQualifiedName.Replace("PageModel", "View").Replace("ViewModel", "Page");
    }
}
