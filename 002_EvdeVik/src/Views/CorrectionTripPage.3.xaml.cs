namespace EvdeVik.Views;

public partial class CorrectionTripPage : BaseContentPage
{
    public CorrectionTripPage()
    {
        InitializeComponent();

        SetBinding(CancelCommandProperty, nameof(CorrectionTripViewModel.CancelCommand));
        SetBinding(SaveCommandProperty, nameof(CorrectionTripViewModel.SaveCommand));
        SetBinding(SelectedAdministrationProperty, nameof(CorrectionTripViewModel.SelectedAdministration));
        SetBinding(DataSourceProperty, nameof(CorrectionTripViewModel.Administrations));
        SetBinding(CurrentMileageProperty, nameof(CorrectionTripViewModel.CurrentEndMileage));
        SetBinding(PickedDateProperty, nameof(CorrectionTripViewModel.CorrectionDate));
        SetBinding(PickedTimeProperty, nameof(CorrectionTripViewModel.CorrectionTime));
        SetBinding(CorrectionMileageProperty, nameof(CorrectionTripViewModel.CorrectionMileage));
        SetBinding(CommentProperty, nameof(CorrectionTripViewModel.CorrectionComment));
    }
}
