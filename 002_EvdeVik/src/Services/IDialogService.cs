/*
 * Declares the app's dialogs: OK/cancel and OK prompts, snackbars and popups, with button titles,
 * duration and anchor left optional.
 */
using EvdeVik.Views;

namespace EvdeVik.Services;

public interface IDialogService
{
    Task<bool> ShowOkCancelDialog(string title, string message, string okButtonTitle = null, string cancelButtonTitle = null);
    Task ShowOkDialog(string title, string message, string okButtonTitle = null);
    Task ShowSnackbar(string message, string buttonTitle = "", TimeSpan? duration = null, Microsoft.Maui.IView anchorView = null);
    void ShowPopup<T>(Action<T> viewModelAction) where T : BaseViewModel;
    /// <summary>
    /// Unlike ShowPopup, this variant can be awaited and yields an untyped object result.
    /// </summary>
    Task<object> ShowPopupAsync<T>(Action<T> viewModelAction) where T : BaseViewModel;
}
