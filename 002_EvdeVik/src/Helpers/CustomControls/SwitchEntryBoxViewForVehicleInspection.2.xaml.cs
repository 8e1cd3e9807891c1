namespace EvdeVik.Helpers.CustomControls;

public partial class SwitchEntryBoxViewForVehicleInspection : StackLayout
{
}
