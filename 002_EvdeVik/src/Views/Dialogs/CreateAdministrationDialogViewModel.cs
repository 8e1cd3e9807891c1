// The "add a vehicle without a device" dialog's view model, which the project names but does not hold.
// Its popup (a later issue) returns the new Administration; the view model only carries the Title.
namespace EvdeVik.Views.Dialogs;

public class CreateAdministrationDialogViewModel : BaseViewModel
{
}
