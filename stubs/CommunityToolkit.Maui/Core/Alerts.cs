// Stand-in for CommunityToolkit.Maui on net10.0: the snackbar and toast interfaces and options. Not the package's code.
using Microsoft.Maui;
using Microsoft.Maui.Graphics;

namespace CommunityToolkit.Maui.Core;

/// <summary>
/// Unlike the toolkit's, these interfaces have no Dismiss method, and the snackbar one raises no
/// Shown or Dismissed events.
/// </summary>
public interface ISnackbar
{
    string Text { get; }

    Action? Action { get; }

    string ActionButtonText { get; }

    TimeSpan Duration { get; }

    SnackbarOptions VisualOptions { get; }

    IView? Anchor { get; }

    Task Show(CancellationToken token = default);
}

public interface IToast
{
    string Text { get; }

    ToastDuration Duration { get; }

    double TextSize { get; }

    Task Show(CancellationToken token = default);
}

public enum ToastDuration
{
    Short,
    Long
}

public class SnackbarOptions
{
    public Color BackgroundColor { get; set; } = Colors.LightGray;

    public Color TextColor { get; set; } = Colors.Black;

    public Color ActionButtonTextColor { get; set; } = Colors.Black;

    public CornerRadius CornerRadius { get; set; } = new CornerRadius(4);

    public Microsoft.Maui.Font Font { get; set; } = Microsoft.Maui.Font.SystemFontOfSize(14);

    public Microsoft.Maui.Font ActionButtonFont { get; set; } = Microsoft.Maui.Font.SystemFontOfSize(14);

    public double CharacterSpacing { get; set; }
}
