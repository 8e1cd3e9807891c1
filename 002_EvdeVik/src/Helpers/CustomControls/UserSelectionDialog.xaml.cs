/*
 * Code-behind that only builds the dialog's layout defined in XAML.
 */
namespace EvdeVik.Helpers.CustomControls;

public partial class UserSelectionDialog : ContentView
{
    public UserSelectionDialog()
    {
        InitializeComponent();
    }
}
