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

	public AdministrationDetailPage()
	{
        this.AdministrationMap.PropertyChanged += async (sender, e) =>
        {
            if (_administrationPin?.Position is not null)
            {
                await Task.Delay(300);
                MainThread.BeginInvokeOnMainThread(() => AdministrationMap.MoveCamera(
                    CameraUpdateFactory.NewCameraPosition(new CameraPosition(_administrationPin.Position, AdministrationMap.CameraPosition.Zoom))));
            }
        };
	}
}
