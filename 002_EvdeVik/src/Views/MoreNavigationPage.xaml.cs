/*
 * Code-behind for a page whose constructor only loads its XAML content.
 */
namespace EvdeVik.Views;

public partial class MoreNavigationPage : BaseContentPage
{
    public MoreNavigationPage()
    {
        InitializeComponent();
    }
}
