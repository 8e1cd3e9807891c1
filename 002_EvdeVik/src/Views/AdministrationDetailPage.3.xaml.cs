using FreshMvvm.Extensions;
using Microsoft.Maui.Controls.Xaml;

namespace EvdeVik.Views
{
    [XamlFilePath("Views\\AdministrationDetailPage.xaml")]
    public partial class AdministrationDetailPage : BaseContentPage
    {
    }
}
