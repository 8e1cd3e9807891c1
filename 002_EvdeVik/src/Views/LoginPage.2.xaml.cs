namespace EvdeVik.Views;

public partial class LoginPage : BaseContentPage
{
    private static void ResetBorderBackground(Microsoft.Maui.Controls.Border border)
    {
        System.Threading.Tasks.Task.Delay(1000).Wait();
        Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() => border.BackgroundColor = Colors.Transparent);
    }
}
