using CommunityToolkit.Maui.Views;
using EvdeVik.ViewModels;
using EvdeVik.Views;
using EvdeVik.Views.Mobile.ControlTemplates;
using Microsoft.Maui.Controls.Xaml;

namespace EvdeVik.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AdministrationsPage : BaseContentPage
{
}
