using AsyncAwaitBestPractices;
using EvdeVik.Resx;
using EvdeVik.Services;

namespace EvdeVik.Views;

public class BaseContentPage : ContentPage
{
    private IDialogService _dialogService;

    private bool _userRequestedClose;

    public BaseContentPage()
    {
        NavigationPage.SetHasNavigationBar(this, false);
    }

    protected override bool OnBackButtonPressed()
    {
        var bvm = BindingContext as BaseViewModel;

        if (bvm is not null)
        {
            if (!bvm.CanNavigateBack())
            {
                return true;
            }

            var currentPage = bvm.CurrentPage;
            var navigationService = ServiceLocator.Resolve<INavigationService>();
            if (navigationService is not null)
            {
                // due to these view models being on a TabbedNavigationPage, we can't actually navigate away from them. So if
                // that's the current page, or the current view model is a login view model, then we want to exit the app.
                if (navigationService.IsPageTabbedNavigationPage(currentPage)
                    || bvm.GetType() == typeof(LoginViewModel))
                {
                    if (!_userRequestedClose)
                    {
                        (_dialogService ??= ServiceLocator.Resolve<IDialogService>()).ShowSnackbar(AppResources.PressBackToClose, "");

                        _userRequestedClose = true;

                        Task.Delay(2000).ContinueWith(task => _userRequestedClose = false).SafeFireAndForget();

                        // Indicate that we did handle the back button navigation, so the tabbed navigation page won't
                        // "double navigate" the model page.
                        return true;
                    }
                }
            }
        }

        return base.OnBackButtonPressed();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        var bindingContext = this.BindingContext;


        if (bindingContext is BaseViewModel bvm)
        {
            Task.Run(async () =>
            {
                await bvm.OnAppearingAsync();
            })
                .SafeFireAndForget();
        }
    }
}
