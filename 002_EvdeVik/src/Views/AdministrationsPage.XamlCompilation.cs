using CommunityToolkit.Maui.Views;
using EvdeVik.Views;
using Microsoft.Maui.Controls.Xaml;

namespace EvdeVik.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AdministrationsPage : BaseContentPage
{
}
