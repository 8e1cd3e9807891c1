using System.Diagnostics.CodeAnalysis;

namespace EvdeVik.Views;

[SuppressMessage("Usage", "CA2252:This API requires opting into preview features", Justification = "<Pending>")]
public partial class AppStyleResources : ResourceDictionary
{
    private sealed partial class StyleResourceHolder
    {
    }
}
