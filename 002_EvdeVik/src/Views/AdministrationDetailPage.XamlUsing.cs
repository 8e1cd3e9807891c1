using Microsoft.Maui.Controls.Xaml;

namespace EvdeVik.Views
{
    public partial class AdministrationDetailPage : BaseContentPage
    {
    }
}
