/*
 * A page that, every time it is given a size, sets the bottom margin of RootLayout from a
 * platform-specific inset and keeps the margin's other three sides.
 */
using Button = Microsoft.Maui.Controls.Button;
using Microsoft.Maui.Controls.PlatformConfiguration;
using EvdeVik.Services;
using FreshMvvm.Maui;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using LiveChartsCore.SkiaSharpView.Maui;


namespace EvdeVik.Views;

public partial class AnnualTotalsPage : BaseContentPage
{
    public AnnualTotalsPage()
	{
		InitializeComponent();
	}

	protected override void OnSizeAllocated(double width, double height)
	{
		base.OnSizeAllocated(width, height);

		if (DeviceInfo.Current.Platform == DevicePlatform.iOS)
		{
			var safeAreaInsets = this.On<Microsoft.Maui.Controls.PlatformConfiguration.iOS>().SafeAreaInsets();

			// The bottom value is replaced rather than added, so repeated size allocations do not
			// pile up margin, and the left, top and right sides keep their current values.
			RootLayout.Margin = new Microsoft.Maui.Thickness(RootLayout.Margin.Left, RootLayout.Margin.Top, RootLayout.Margin.Right, safeAreaInsets.Bottom);
		}
		else if (DeviceInfo.Current.Platform == DevicePlatform.Android)
		{
			var platformSpecics = ServiceLocator.Resolve<IPlatformSpecificsService>();

			// On Android the bottom margin takes whatever GetStatusBarHeight returns, from the
			// service resolved through ServiceLocator.
			var deviceLayoutInfo = platformSpecics.GetStatusBarHeight();
			
			RootLayout.Margin = new Microsoft.Maui.Thickness(RootLayout.Margin.Left, RootLayout.Margin.Top, RootLayout.Margin.Right, deviceLayoutInfo); 
		}
	}
}
