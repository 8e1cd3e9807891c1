// Stand-in for MetroLog.Maui's LogController on net10.0: opens the log page through the navigation
// the app gives it; the page shows the entries written to MetroLog (none here: the app's own logger
// provider does not write to MetroLog) and closes through the app's back function. Not the package's code.
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace MetroLog.Maui;

public class LogController
{
    private static Func<Page, Task>? _navigate;
    private static Func<Task>? _back;

    public LogController()
    {
        GoToLogsPageCommand = new Command(async () =>
        {
            if (_navigate is null || _back is null)
                throw new InvalidOperationException("Call LogController.InitializeNavigation first.");
            await _navigate(new LogPage(_back));
        });
    }

    public ICommand GoToLogsPageCommand { get; }

    public static void InitializeNavigation(Func<Page, Task> navigationFunction, Func<Task> backFunction)
    {
        _navigate = navigationFunction;
        _back = backFunction;
    }
}

public class LogPage : ContentPage
{
    public LogPage(Func<Task> back)
    {
        Title = "Logs";
        Content = new VerticalStackLayout
        {
            Children =
            {
                new Label { Text = "No log entries." },
                new Button { Text = "Close", Command = new Command(async () => await back()) },
            },
        };
    }
}
