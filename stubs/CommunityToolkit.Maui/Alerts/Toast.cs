// Stand-in for CommunityToolkit.Maui on net10.0: a toast that shows nothing; Show keeps it as the last one shown,
// where a caller or a test can read its text. Not the package's code.
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Alerts;

public class Toast : IToast
{
    /// <summary>The toast shown last, or null.</summary>
    public static IToast? LastShown { get; private set; }

    public string Text { get; init; } = string.Empty;

    public ToastDuration Duration { get; init; }

    public double TextSize { get; init; } = 14;

    public static IToast Make(string message, ToastDuration duration = ToastDuration.Short, double textSize = 14) =>
        new Toast { Text = message, Duration = duration, TextSize = textSize };

    public Task Show(CancellationToken token = default)
    {
        token.ThrowIfCancellationRequested();
        LastShown = this;
        return Task.CompletedTask;
    }
}
