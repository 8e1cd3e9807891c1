// The "add a vehicle without a device" dialog's view model, which the project names but does not hold.
// It carries the title, the licence plate, description and vehicle type the user enters, and builds the
// Administration that its popup (CreateAdministrationDialog) returns for IApiManager.CreateVehicleWithoutDevice.
using EvdeVik.Models;

namespace EvdeVik.Views.Dialogs;

public class CreateAdministrationDialogViewModel : BaseViewModel
{
    private string _licensePlate;
    private string _description;
    private AdministrationType _selectedType = AdministrationType.LightVehicle;

    /// <summary>The types a vehicle of the inspection can have (trailers and assets are chosen elsewhere).</summary>
    public List<AdministrationType> AdministrationTypes { get; } =
        [AdministrationType.LightVehicle, AdministrationType.HeavyVehicle, AdministrationType.Bike, AdministrationType.Equipment];

    public string LicensePlate
    {
        get => _licensePlate;
        set
        {
            if (string.Equals(_licensePlate, value, StringComparison.Ordinal)) return;
            _licensePlate = value;
            RaisePropertyChanged(nameof(LicensePlate));
            RaisePropertyChanged(nameof(CanCreate));
        }
    }

    public string Description
    {
        get => _description;
        set
        {
            if (string.Equals(_description, value, StringComparison.Ordinal)) return;
            _description = value;
            RaisePropertyChanged(nameof(Description));
        }
    }

    public AdministrationType SelectedType
    {
        get => _selectedType;
        set
        {
            if (_selectedType == value) return;
            _selectedType = value;
            RaisePropertyChanged(nameof(SelectedType));
        }
    }

    /// <summary>A vehicle needs a licence plate.</summary>
    public bool CanCreate => !string.IsNullOrWhiteSpace(LicensePlate);

    /// <summary>The new vehicle as entered, or null when it cannot be created.</summary>
    public Administration ToAdministration() => CanCreate
        ? new Administration
        {
            LicensePlate = LicensePlate.Trim(),
            Description = string.IsNullOrWhiteSpace(Description) ? null : Description.Trim(),
            Type = SelectedType,
        }
        : null;
}
