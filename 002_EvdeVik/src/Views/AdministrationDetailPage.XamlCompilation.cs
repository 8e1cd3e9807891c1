
namespace EvdeVik.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AdministrationDetailPage : BaseContentPage
{
	
}
