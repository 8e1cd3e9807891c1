/*
 * Base view model for the pages, built on FreshBasePageModel. Each bindable property raises a
 * change notification only when its value actually changes. When the view first appears,
 * InitializeAsync runs once on a background task, guarded by IsInitialized. The navigation helpers
 * use IsNavigating to drop a push requested while another push is still in progress.
 * BaseContentPage calls OnAppearingAsync each time the page appears and asks CanNavigateBack
 * before handling the back button.
 */
using AsyncAwaitBestPractices;
using EvdeVik.Services;
using FreshMvvm.Maui;

namespace EvdeVik.Views;

public abstract class BaseViewModel : FreshBasePageModel
{
    private string title;
    private bool isZalviTro;
    private bool isVehicleInspectionStandalone;
    private bool isInitialized;
    private bool isNavigating;
    private bool isBusy;

    public BaseViewModel()
    {
        // The field starts as false, so this assignment sets it to true and raises a change
        // notification during construction.
        IsVehicleInspectionStandalone = true;
    }

    #region Properties

    public virtual string Title
    {
        get => title;

        set
        {
            // Ordinal comparison, so a change in letter case counts as a new title; assigning null
            // while the title is already null raises nothing.
            if (string.Equals(title, value, StringComparison.Ordinal))
            {
                return;
            }

            title = value;
            RaisePropertyChanged(nameof(Title));
        }
    }

    public bool IsZalviTro
    {
        get => isZalviTro;
        set
        {
            if (isZalviTro == value)
            {
                return;
            }

            isZalviTro = value;
            RaisePropertyChanged(nameof(IsZalviTro));
        }
    }

    public bool IsVehicleInspectionStandalone
    {
        get => isVehicleInspectionStandalone;
        set
        {
            if (isVehicleInspectionStandalone == value)
            {
                return;
            }

            isVehicleInspectionStandalone = value;
            RaisePropertyChanged(nameof(IsVehicleInspectionStandalone));
        }
    }

    protected override void ViewIsAppearing(object sender, EventArgs e)
    {
        base.ViewIsAppearing(sender, e);

        // The flag is set before the task starts, so later appearances skip initialization; it
        // runs again only if something resets IsInitialized to false.
        if (!IsInitialized)
        {
            IsInitialized = true;

            Task.Run(async () =>
            {
                await InitializeAsync();
            })
                .SafeFireAndForget();
        }
    }

    public bool IsInitialized
    {
        get => isInitialized;

        set
        {
            if (isInitialized == value)
            {
                return;
            }

            isInitialized = value;

            // The hook runs before the notification is raised, so overrides act on the new value
            // before bindings are updated.
            OnIsInitializedChanged();
            RaisePropertyChanged(nameof(IsInitialized));
        }
    }

    public virtual void OnIsInitializedChanged()
    {
    }

    #endregion

    #region Virtual Methods

    /// <summary>
    /// This method can be used to override to provide custom initialization, such as loading something which is dependent on other value.
    /// </summary>
    /// <returns>The async.</returns>
    public virtual Task InitializeAsync()
    {
        // Returns a completed Task<bool>; callers that await it as a plain Task only observe
        // completion.
        return Task.FromResult(false);
    }

    public virtual Task OnAppearingAsync()
    {
        return Task.CompletedTask;
    }

    #endregion

    #region Navigation Helpers

    protected bool IsNavigating
    {
        get => isNavigating;

        set
        {
            if (isNavigating == value)
            {
                return;
            }

            isNavigating = value;

            RaisePropertyChanged(nameof(IsNavigating));
        }
    }

    public Task NavigateToPage<TViewModel>(Action<TViewModel> data, bool isModal = false) where TViewModel : BaseViewModel =>
        NavigateToPage(isModal, data);

    public async Task NavigateToPage<TViewModel>(bool isModal = false, Action<TViewModel> data = null) where TViewModel : BaseViewModel
    {
        // A call made while a push is in progress is skipped, not queued, and its task completes
        // without navigating.
        if (IsNavigating is false)
        {
            IsNavigating = true;

            await CoreMethods.PushPageModel<TViewModel>(data, isModal, true);

            IsNavigating = false;
        }
    }

    public async Task NavigateToPage(Type viewModel, bool isModal = false, Action<Type> data = null)
    {
        if (IsNavigating is false)
        {
            IsNavigating = true;

            await CoreMethods.PushPageModel(viewModel, data, isModal, true);

            IsNavigating = false;
        }
    }

    #endregion
    public bool IsBusy
    {
        get => isBusy;

        set
        {
            if (isBusy == value)
            {
                return;
            }

            isBusy = value;

            OnIsBusyChanged();

            RaisePropertyChanged(nameof(IsBusy));
        }
    }

    public virtual void OnIsBusyChanged()
    {
    }

    public void SetBusy(bool value)
    {
        // The assignment is posted to the main thread, so IsBusy may still hold the old value
        // right after SetBusy returns.
        MainThread.BeginInvokeOnMainThread(() => IsBusy = value);
    }

    /// <summary>
    /// Override this method to indicate whether a back button navigation are possible, or
    /// should be cancelled for the current page.
    /// </summary>
    /// <returns>True if back button navigation is possible; false otherwise.</returns>
    public virtual bool CanNavigateBack()
    {
        // When an override returns false, BaseContentPage reports the back press as handled, which
        // blocks it.
        return true;

    }
}
