using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;

using AsyncAwaitBestPractices;
using AsyncAwaitBestPractices.MVVM;

using EvdeVik.Models;
using EvdeVik.Resx;
using EvdeVik.Services;

namespace EvdeVik.Views;

/// <summary>
/// Represents the ViewModel for the "More" navigation section within the application.
/// </summary>
public class MoreNavigationViewModel : BaseViewModel
{
    #region Constant Fields

    /// <summary>
    /// Provides session management capabilities.
    /// </summary>
    ISessionService _sessionService;

    /// <summary>
    /// Handles user authorization and permissions.
    /// </summary>
    IAuthorizationService _authorizationService;

    #endregion


    #region Fields

    /// <summary>
    /// Represents a collection of menu items within the "More" navigation section.
    /// </summary>
    ObservableCollection<MenuListItem> menuItems;

    /// <summary>
    /// Represents the number of unread notifications shown as a badge.
    /// </summary>
    string badgeCount;

    /// <summary>
    /// Represents a command object for navigating to a specific destination within the "More" navigation section.
    /// </summary>
    ICommand _navigateToCommand;

    #endregion


    #region Properties

    /// <summary>
    /// Gets or sets the collection of menu items displayed in the "More" navigation section.
    /// </summary>
    public ObservableCollection<MenuListItem> MenuItems
    {
        get => menuItems;
        set
        {
            if (Equals(menuItems, value))
            {
                return;
            }

            menuItems = value;
            RaisePropertyChanged();
        }
    }

    #endregion


    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="MoreNavigationViewModel"/> class.
    /// </summary>
    public MoreNavigationViewModel(
        IAuthorizationService authorizationManager,
        ISessionService sessionService)
    {
        _sessionService = sessionService;
        _authorizationService = authorizationManager;
        _sessionService.NotificationCountUpdated += SessionService_NotificationCountUpdated;
    }

    #endregion


    #region Event Handlers

    /// <summary>
    /// Handles the event triggered when the <see cref="ISessionService.NotificationCountUpdated"/> event occurs.
    /// </summary>
    void SessionService_NotificationCountUpdated(object sender, int e)
    {
        BadgeCount = e.ToString();

        var notificationMenuItem = MenuItems?.FirstOrDefault(x => x.Title == AppResources.Notifications);
        if (notificationMenuItem is not null)
        {
            notificationMenuItem.BadgeCount = e;
        }
    }
    #endregion


    #region Methods

    /// <inheritdoc/>
    public override Task InitializeAsync()
    {
        MenuItems = new()
        {
            new ()
            {
                Title = AppResources.Settings,
                Glyph = "\uF0AD",
                Page = typeof(SettingsViewModel),
                AutomationId = "Button_Settings",
            },
        };

        var helpCenter = new MenuListItem
        {
            Title = AppResources.HelpCenter,
            Glyph = "\uF1CD",
            Page = typeof(HelpCenterViewModel),
            AutomationId = "Button_HelpCenter",
        };

        MenuItems.Insert(0, helpCenter);

        MenuItems.Insert(0, new MenuListItem
        {
            Title = AppResources.Notifications,
            Glyph = "\uF0F3",
            Page = typeof(NotificationsViewModel),
            AutomationId = "Button_Notifications",
            BadgeCount = int.TryParse(BadgeCount, out var unread) ? unread : 0,
        });

        return base.InitializeAsync();
    }

    #endregion


    #region Properties

    /// <summary>
    /// Gets or sets the number of unread notifications shown as a badge.
    /// </summary>
    public string BadgeCount
    {
        get => badgeCount;
        set
        {
            if (string.Equals(badgeCount, value, StringComparison.Ordinal))
            {
                return;
            }

            badgeCount = value;
            RaisePropertyChanged();
        }
    }

    #endregion


    #region Commands

    /// <summary>
    /// Gets a command object for navigating to a specific destination within the "More" navigation section.
    /// </summary>
    public ICommand NavigateToCommand => _navigateToCommand ??= new AsyncCommand<Type>(ExecuteNavigateToCommand);

    /// <summary>
    /// Handles navigation to a specific destination within the "More" navigation section.
    /// </summary>
    /// <param name="pageType">The type of page to navigate to.</param>
    /// <returns>A task representing the asynchronous operation.</returns>
    public async Task ExecuteNavigateToCommand(Type pageType)
    {
        await NavigateToPage(pageType);
    }
    #endregion
}
