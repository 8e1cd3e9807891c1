// Stand-in for CommunityToolkit.Maui on net10.0: a snackbar that shows nothing; Show keeps it as the last one shown,
// where a caller or a test can read its text and press its action. Not the package's code.
using CommunityToolkit.Maui.Core;
using Microsoft.Maui;

namespace CommunityToolkit.Maui.Alerts;

public class Snackbar : ISnackbar
{
    /// <summary>The snackbar shown last, or null.</summary>
    public static ISnackbar? LastShown { get; private set; }

    public string Text { get; init; } = string.Empty;

    public Action? Action { get; init; }

    public string ActionButtonText { get; init; } = "OK";

    public TimeSpan Duration { get; init; } = TimeSpan.FromSeconds(3);

    public SnackbarOptions VisualOptions { get; init; } = new();

    public IView? Anchor { get; init; }

    // The app names the button text "buttonTitle" (DialogService.ShowSnackbar).
    public static ISnackbar Make(string message, Action? action = null, string buttonTitle = "OK", TimeSpan? duration = null,
        SnackbarOptions? visualOptions = null, IView? anchor = null) => new Snackbar
        {
            Text = message,
            Action = action,
            ActionButtonText = buttonTitle,
            Duration = duration ?? TimeSpan.FromSeconds(3),
            VisualOptions = visualOptions ?? new SnackbarOptions(),
            Anchor = anchor
        };

    public Task Show(CancellationToken token = default)
    {
        token.ThrowIfCancellationRequested();
        LastShown = this;
        return Task.CompletedTask;
    }
}
