using Microsoft.Extensions.Logging;

namespace EvdeVik.Views;

public partial class HelpCenterPage : BaseContentPage
{
    private readonly ILogger<HelpCenterPage> _loggingService;
    HelpCenterViewModel _viewModel;

    public HelpCenterPage(ILogger<HelpCenterPage> loggingService)
    {
        InitializeComponent();

        // The subscription follows InitializeComponent because that call creates hybridWebView;
        // every navigation it raises is then logged.
        hybridWebView.Navigating += HybridWebView_Navigating;
        _loggingService = loggingService;
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext != null)
        {
            _viewModel = BindingContext as HelpCenterViewModel;

            // Runs again each time a non-null binding context is assigned, so replacing the
            // context requests a new session cookie.
            _viewModel.RequestSessionCookie();
        }
    }

    private void HybridWebView_Navigating(object sender, WebNavigatingEventArgs e)
    {
        // Logs the target URL only; navigation is not cancelled.
        _loggingService.LogInformation("Navigating to " + e.Url);
    }
}
