namespace EvdeVik.Views
{
    public partial class TripsPage : BaseContentPage
    {
        private sealed partial class ln
        {
        }
    }
}
