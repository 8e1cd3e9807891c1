// Stand-in for CommunityToolkit.Maui on net10.0: the popup service interface and popup event arguments. Not the package's code.
using System.ComponentModel;

namespace CommunityToolkit.Maui.Core;

public interface IPopupService
{
    void ShowPopup<TViewModel>(Action<TViewModel> onPresenting) where TViewModel : INotifyPropertyChanged;

    Task<object?> ShowPopupAsync<TViewModel>(Action<TViewModel> onPresenting, CancellationToken token = default)
        where TViewModel : INotifyPropertyChanged;
}

public class PopupOpenedEventArgs : EventArgs
{
}

public class PopupClosedEventArgs : EventArgs
{
    public PopupClosedEventArgs(object? result, bool wasDismissedByTappingOutsideOfPopup)
    {
        Result = result;
        WasDismissedByTappingOutsideOfPopup = wasDismissedByTappingOutsideOfPopup;
    }

    public object? Result { get; }

    public bool WasDismissedByTappingOutsideOfPopup { get; }
}
