/*
 * Switches the app's root page between loading, login and main tabbed containers, and styles the
 * tab bar. It remembers each container by its NavigationContainer key so it can show it again or
 * rebuild it. The main tabs are rebuilt from what the authorization service allows, and their
 * colors follow the current app theme. When the user taps a Firebase notification, it selects the
 * matching tab. That only happens once the tabbed container exists and a user is signed in.
 */
using System.Diagnostics.CodeAnalysis;
using EvdeVik.Models;
using EvdeVik.Resx;
using EvdeVik.Views;
using FreshMvvm.Maui;
using Plugin.Firebase.CloudMessaging;
using Plugin.Firebase.CloudMessaging.EventArgs;
using static Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific.TabbedPage;
using ToolbarPlacement = Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific.ToolbarPlacement;

namespace EvdeVik.Services
{
    public class NavigationService : INavigationService
    {
        /// <summary>
        /// Null until SwitchSelectedRootContainer first builds MainTabs, and briefly null again
        /// while a rebuild replaces it; the handlers below check for null or rely on it being set.
        /// </summary>
        private FreshTabbedNavigationContainer _tabbedNavigation;
        private readonly IAuthorizationService _authorizationService;
        private readonly IUserPreferences _userPreferences;
        private readonly ISessionService _sessionService;
        private readonly IDialogService _dialogService;
        /// <summary>
        /// Holds at most one navigation service per key, because Dictionary.Add throws on a
        /// duplicate key; rebuilds therefore remove the old entry before adding the new one.
        /// </summary>
        private Dictionary<NavigationContainer, IFreshNavigationService> _navigationContainers = new();

        public NavigationService(IAuthorizationService authorizationService,
                             IUserPreferences userPreferences,
                             ISessionService sessionService,
                             IDialogService dialogService)
        {
            _authorizationService = authorizationService;
            _userPreferences = userPreferences;
            _sessionService = sessionService;
            _dialogService = dialogService;

            // Restyles the tab bar whenever the system light/dark theme changes while the app
            // runs.
            Application.Current.RequestedThemeChanged += Application_RequestedThemeChanged;

            CrossFirebaseCloudMessaging.Current.NotificationTapped += FCM_NotificationTapped;
            CrossFirebaseCloudMessaging.Current.NotificationReceived += FCM_NotificationReceived;
        }

        private void FCM_NotificationReceived(object? sender, FCMNotificationReceivedEventArgs e)
        {

        }

        private void FCM_NotificationTapped(object sender, FCMNotificationTappedEventArgs e)
        {
            HandleNotificationAction(e.Notification);
        }

        /// <summary>
        /// Reads the "action_navigate" data value as a NavigationTarget name. If the value is
        /// missing or does not parse, TryParse leaves navigateTo at the enum's default value, and
        /// the switch acts on that value.
        /// </summary>
        private void HandleNotificationAction(FCMNotification notification)
        {
            notification.Data.TryGetValue("action_navigate", out var value);
            notification.Data.TryGetValue("action_objectid", out var objectId);
            _ = Enum.TryParse(value, out NavigationTarget navigateTo);

            // Navigation is skipped entirely before the main tabs exist or when no user is signed
            // in.
            if (_tabbedNavigation != null && _sessionService.CurrentUser != null)
            {
                // The event may arrive off the UI thread, so page changes are marshalled to the
                // main thread.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    switch (navigateTo)
                    {
                        case NavigationTarget.Map:
                            await NavigateToTab<MapViewModel>();
                            break;
                        case NavigationTarget.Trips:
                            await NavigateToTab<TripsViewModel>();
                            break;
                        case NavigationTarget.Administrations:
                            await NavigateToTab<AdministrationsViewModel>();
                            break;
                        case NavigationTarget.Inspection:
                            await NavigateToTab<VehicleInspectionHistoryViewModel>();
                            break;
                        default:
                            break;
                    }
                });
            }
        }

        /// <summary>
        /// Uses the root view model of the currently selected tab as the starting point. If a tab's
        /// root page is bound to exactly TViewModel, that tab is selected. Otherwise the current
        /// tab's view model navigates to a TViewModel page. Nothing happens if the selected child
        /// is not a NavigationPage with a BaseViewModel root.
        /// </summary>
        private async Task NavigateToTab<TViewModel>() where TViewModel : BaseViewModel
        {
            var tabbedNvigationCurrentPage = _tabbedNavigation.CurrentPage as NavigationPage;

            if (tabbedNvigationCurrentPage?.RootPage?.BindingContext is BaseViewModel viewModel)
            {
                // Matching compares exact runtime types, so a tab bound to a subclass of
                // TViewModel does not count as a match.
                var page = _tabbedNavigation?.TabbedPages?.FirstOrDefault(x => x?.BindingContext?.GetType() == typeof(TViewModel));

                if (page != null)
                    _tabbedNavigation.CurrentPage = _tabbedNavigation?.Children.FirstOrDefault(x => (x as NavigationPage)?.RootPage == page);
                else
                    await viewModel.NavigateToPage(typeof(TViewModel));
            }
        }

        private void Application_RequestedThemeChanged(object sender, AppThemeChangedEventArgs e)
        {
            SetTabbedNavigationStyle(_tabbedNavigation);
        }

        public void AddNavigationContainer(NavigationContainer container, IFreshNavigationService navigationService)
        {
            _navigationContainers.Add(container, navigationService);
        }

        public IFreshNavigationService GetNavigationContainer(NavigationContainer container)
        {
            // Returns null when nothing has been registered for the key.
            _navigationContainers.TryGetValue(container, out var value);

            return value;
        }

        /// <summary>
        /// Without rebuild, an already registered container is shown again as is. With rebuild, or
        /// on first use, a fresh container is created and its registry entry is replaced. For
        /// Loading and Login, MainPage is set in a queued main-thread callback, so the assignment
        /// may happen after this task completes. For MainTabs, the method awaits the whole build.
        /// </summary>
        public async Task SwitchSelectedRootContainer(NavigationContainer container, bool rebuild = false, bool settingsOnly = false)
        {
            _navigationContainers.TryGetValue(container, out var existingNavContainer);

            if (existingNavContainer != null && !rebuild)
            {
                Application.Current.MainPage = existingNavContainer as Page;
                return;
            }

            if (container == NavigationContainer.Loading)
            {
                var page = FreshPageModelResolver.ResolvePageModel<LoadingViewModel>();
                FreshNavigationContainer loadingPageContainer = new FreshNavigationContainer(page);

                // Remove before Add so that rebuilding an existing entry does not make
                // Dictionary.Add throw.
                _navigationContainers.Remove(NavigationContainer.Loading);
                AddNavigationContainer(NavigationContainer.Loading, loadingPageContainer);

                MainThread.BeginInvokeOnMainThread(() =>
                {
                    Application.Current.MainPage = loadingPageContainer;
                });
            }
            else if (container == NavigationContainer.Login)
            {
                var page = FreshPageModelResolver.ResolvePageModel<LoginViewModel>();
                FreshNavigationContainer loginNavContainer = new FreshNavigationContainer(page);

                _navigationContainers.Remove(NavigationContainer.Login);
                AddNavigationContainer(NavigationContainer.Login, loginNavContainer);

                MainThread.BeginInvokeOnMainThread(() =>
                {
                    Application.Current.MainPage = loginNavContainer;
                });
            }
            else if (container == NavigationContainer.MainTabs)
            {
                // On a rebuild, the handler is detached from the old tab container before the
                // reference is dropped. This keeps the old container from driving
                // TabbedNavigation_CurrentPageChanged against the new one.
                if (existingNavContainer != null)
                {
                    _navigationContainers.Remove(NavigationContainer.MainTabs);

                    _tabbedNavigation.CurrentPageChanged -= TabbedNavigation_CurrentPageChanged;
                    _tabbedNavigation = null;
                }

                var defaultIconFont = (OnPlatform<string>)Application.Current.Resources["FaRegular"];

                _tabbedNavigation = new FreshTabbedNavigationContainer();

                // Android-only tab bar settings: tabs sit at the bottom, swiping between tabs is
                // off, and smooth scrolling starts disabled.
                _tabbedNavigation.On<Microsoft.Maui.Controls.PlatformConfiguration.Android>().SetToolbarPlacement(ToolbarPlacement.Bottom);
                _tabbedNavigation.On<Microsoft.Maui.Controls.PlatformConfiguration.Android>().DisableSwipePaging();
                _tabbedNavigation.On<Microsoft.Maui.Controls.PlatformConfiguration.Android>().DisableSmoothScroll();
                _tabbedNavigation.CurrentPageChanged += TabbedNavigation_CurrentPageChanged;

                await MainThread.InvokeOnMainThreadAsync(async () =>
                {
                    // With settingsOnly, every permission-gated tab is skipped and only the More
                    // tab is added. Otherwise each tab is added only if its view right is
                    // authorized, checked one after another in tab order.
                    if (!settingsOnly)
                    {
                        if (await _authorizationService.AuthorizeView(AuthorizationViewRight.Map))
                        {
                            _tabbedNavigation.AddTab<MapViewModel>(AppResources.Map, "tab_map", null).AutomationId = "tabItem_Map";
                        }

                        if (await _authorizationService.AuthorizeView(AuthorizationViewRight.Trips))
                        {
                            _tabbedNavigation.AddTab<TripsViewModel>(AppResources.Trips, "tab_trips", null).AutomationId = "tabItem_Trips";
                        }

                        if (await _authorizationService.AuthorizeView(AuthorizationViewRight.Administrations))
                        {
                            _tabbedNavigation.AddTab<AdministrationsViewModel>(AppResources.Administrations, "tab_administrations", null).AutomationId = "tabItem_Administrations";
                        }

                        var authorizationGranted = await _authorizationService.AuthorizeView(AuthorizationViewRight.VehicleInspection);

                        if (authorizationGranted)
                        {
                            var inspectionTab = _tabbedNavigation.AddTab<VehicleInspectionViewModel>(AppResources.Inspection, "tab_inspection", null);
                            inspectionTab.AutomationId = "tabItem_Inspection";
                        }
                    }

                    // The More tab is added in every case, so the container always has at least
                    // one tab.
                    var moreTab = _tabbedNavigation.AddTab<MoreNavigationViewModel>(AppResources.More, "tab_more", null);
                    moreTab.AutomationId = "tabItem_More";

                    await Task.Delay(100);

                    // The container is registered only after its tabs exist, so a later
                    // non-rebuild switch reuses the fully built tab set.
                    AddNavigationContainer(NavigationContainer.MainTabs, _tabbedNavigation);

                    SetTabbedNavigationStyle(_tabbedNavigation);

                    // MainPage is assigned only after styling, so the tabs first appear in the
                    // current theme's colors.
                    Application.Current.MainPage = _tabbedNavigation;
                });
            }
        }

        /// <summary>
        /// Smooth scrolling, disabled when the tabs are built, is switched on once the selected
        /// tab's current page is not bound to MapViewModel. Nothing shown here disables it again.
        /// </summary>
        private void TabbedNavigation_CurrentPageChanged(object sender, EventArgs e)
        {
            if (_tabbedNavigation.CurrentPage is NavigationPage navigationPage && navigationPage.CurrentPage.BindingContext is not MapViewModel)
            {
                _tabbedNavigation.On<Microsoft.Maui.Controls.PlatformConfiguration.Android>().EnableSmoothScroll();
            }
        }

        /// <summary>
        /// Returns early when the tabs do not exist yet, for example when the theme changes during
        /// login. Both themes use LightPrimaryColor for the selected tab. The unselected-tab and
        /// background colors come from theme-specific resource keys, and the same background color
        /// is applied to both the bar and the container.
        /// </summary>
        static void SetTabbedNavigationStyle(FreshTabbedNavigationContainer tabbedNavigation)
        {
            if (tabbedNavigation == null)
                return;

            if (Application.Current.RequestedTheme == AppTheme.Dark)
            {
                Application.Current.Resources.TryGetValue("LightPrimaryColor", out var primaryColor);
                var tabSelectedColor = (Color)primaryColor;

                Application.Current.Resources.TryGetValue("DarkDisabledTextColor", out var unselectedColor);
                var tabUnselectedColor = (Color)unselectedColor;

                Application.Current.Resources.TryGetValue("DarkBackgroundColor", out var backgroudColor);
                var tabBackgroundColor = (Color)backgroudColor;

                tabbedNavigation.BarBackgroundColor = tabBackgroundColor;
                tabbedNavigation.SelectedTabColor = tabSelectedColor;
                tabbedNavigation.UnselectedTabColor = tabUnselectedColor;
                tabbedNavigation.BackgroundColor = tabBackgroundColor;
            }
            else
            {
                Application.Current.Resources.TryGetValue("LightPrimaryColor", out var primaryColor);
                var tabSelectedColor = (Color)primaryColor;

                Application.Current.Resources.TryGetValue("LightControlBackgroundColor", out var backgroudColor);
                var tabBackgroundColor = (Color)backgroudColor;

                Application.Current.Resources.TryGetValue("LightTextColor", out var unselectedColor);
                var tabUnselectedColor = (Color)unselectedColor;

                tabbedNavigation.BarBackgroundColor = tabBackgroundColor;
                tabbedNavigation.SelectedTabColor = tabSelectedColor;
                tabbedNavigation.UnselectedTabColor = tabUnselectedColor;
                tabbedNavigation.BackgroundColor = tabBackgroundColor;

            }
        }

        /// <summary>
        /// Tells whether a page of the same runtime type as the given page is the root of any tab.
        /// It returns false for a null page or before the tabs exist. The Cast assumes every tab
        /// child is a NavigationPage; any other child makes the enumeration throw
        /// InvalidCastException.
        /// </summary>
        public bool IsPageTabbedNavigationPage(Page page)
        {
            if (page == null)
                return false;

            var navPage = _tabbedNavigation?.Children?.Cast<NavigationPage>().FirstOrDefault(x => x.RootPage.GetType() == page.GetType());
            return navPage != null;
        }
    }
}
