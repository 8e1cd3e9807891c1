namespace EvdeVik.Views;

/// <summary>
/// Represents the page that displays administration details.
/// </summary>
public partial class AdministrationDetailPage : BaseContentPage
{
}
