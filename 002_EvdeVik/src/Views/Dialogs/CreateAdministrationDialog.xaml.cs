using CommunityToolkit.Maui.Views;

namespace EvdeVik.Views.Dialogs;

/// <summary>
/// Popup view of <see cref="CreateAdministrationDialogViewModel"/> (shown through IDialogService.ShowPopupAsync).
/// Add closes it with the new <see cref="Models.Administration"/>; Cancel or back closes it with null.
/// </summary>
public partial class CreateAdministrationDialog : Popup
{
    public CreateAdministrationDialog(CreateAdministrationDialogViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }

    /// <summary>Add: closes with the vehicle as entered (nothing happens while it has no licence plate).</summary>
    public void Confirm()
    {
        if (BindingContext is CreateAdministrationDialogViewModel { CanCreate: true } viewModel)
        {
            Close(viewModel.ToAdministration());
        }
    }

    private void AddButton_Clicked(object sender, EventArgs e) => Confirm();

    private void CancelButton_Clicked(object sender, EventArgs e) => Close(null);
}
