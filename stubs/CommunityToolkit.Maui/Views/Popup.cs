// Stand-in for CommunityToolkit.Maui on net10.0: the base of the app's popup views. The popup service shows it as a modal
// page; Close/CloseAsync pop that page and hand the result back to the caller. Not the package's code.
using CommunityToolkit.Maui.Core;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace CommunityToolkit.Maui.Views;

public class Popup : ContentView
{
    TaskCompletionSource<object?>? _pending;
    Page? _host;
    INavigation? _navigation;
    Application? _application;

    public Color? Color { get; set; }

    public Size Size { get; set; }

    public bool CanBeDismissedByTappingOutsideOfPopup { get; set; } = true;

    public object? ResultWhenUserTapsOutsideOfPopup { get; set; }

    public event EventHandler<PopupOpenedEventArgs>? Opened;

    public event EventHandler<PopupClosedEventArgs>? Closed;

    public void Close(object? result = null) => _ = CloseAsync(result);

    public Task CloseAsync(object? result = null, CancellationToken token = default) => FinishAsync(result, false);

    internal Task<object?> WaitForResult(Page host, INavigation navigation, Application application)
    {
        _host = host;
        _navigation = navigation;
        _application = application;
        _pending = new TaskCompletionSource<object?>(TaskCreationOptions.RunContinuationsAsynchronously);
        application.ModalPopped += OnModalPopped;
        return _pending.Task;
    }

    internal void RaiseOpened() => Opened?.Invoke(this, new PopupOpenedEventArgs());

    internal void DismissFromOutside() => _ = FinishAsync(ResultWhenUserTapsOutsideOfPopup, true);

    void OnModalPopped(object? sender, ModalPoppedEventArgs e)
    {
        // The page was popped by someone else (e.g. the back button): close as if dismissed from outside.
        if (ReferenceEquals(e.Modal, _host))
            TryComplete(ResultWhenUserTapsOutsideOfPopup, true);
    }

    async Task FinishAsync(object? result, bool dismissedFromOutside)
    {
        var host = _host;
        var navigation = _navigation;
        if (!TryComplete(result, dismissedFromOutside))
        {
            if (host is null)
                Closed?.Invoke(this, new PopupClosedEventArgs(result, dismissedFromOutside));
            return;
        }

        if (host is not null && navigation is not null && ReferenceEquals(navigation.ModalStack.LastOrDefault(), host))
            await navigation.PopModalAsync(false);
    }

    bool TryComplete(object? result, bool dismissedFromOutside)
    {
        var pending = Interlocked.Exchange(ref _pending, null);
        if (pending is null)
            return false;

        if (_application is not null)
            _application.ModalPopped -= OnModalPopped;

        Closed?.Invoke(this, new PopupClosedEventArgs(result, dismissedFromOutside));
        pending.TrySetResult(result);
        return true;
    }
}
