/*
 * Reads MapStyle.json from the app package on a thread-pool task and applies it to
 * AdministrationMap on the main thread. ConfigMapForDark starts this and returns at once, before
 * the style is applied.
 */
using Maui.GoogleMaps;

namespace EvdeVik.Views;

public partial class AdministrationDetailPage : BaseContentPage
{
	private void LoadMapStyle()
	{
		AsyncAwaitBestPractices.SafeFireAndForgetExtensions.SafeFireAndForget(Task.Run(async () =>
		{
			string mapStyleJson;
			using (var stream = await FileSystem.OpenAppPackageFileAsync("MapStyle.json"))
			{
				using (var reader = new StreamReader(stream))
				{
					mapStyleJson = reader.ReadToEnd();
					MainThread.BeginInvokeOnMainThread(() => AdministrationMap.MapStyle = MapStyle.FromJson(mapStyleJson));
				}
			}
		}));
	}

	private Task ConfigMapForDark()
	{
		LoadMapStyle();
		return Task.CompletedTask;
	}
}
