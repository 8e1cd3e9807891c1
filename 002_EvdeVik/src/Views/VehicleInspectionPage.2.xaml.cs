namespace EvdeVik.Views;

public partial class VehicleInspectionPage : BaseContentPage
{
}
