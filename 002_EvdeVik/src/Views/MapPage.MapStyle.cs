/*
 * Chooses the map style from the app's requested theme. The dark theme loads a JSON style from the
 * app package in the background and applies it on the main thread; any other theme clears the
 * style.
 */
using EvdeVik.Services;
using Microsoft.Maui.Devices.Sensors;
using Maui.GoogleMaps;
using Microsoft.Maui.ApplicationModel;
using EvdeVik.Helpers.CustomControls;
using Map = Maui.GoogleMaps.Map;
using EvdeVik.ApiService.Dto;
using System.Net.NetworkInformation;
using CommunityToolkit.Maui.Alerts;
using AsyncAwaitBestPractices;

namespace EvdeVik.Views;

public partial class MapPage : BaseContentPage
{
    private void UpdateMapStyle()
    {
        // Beispiel für die Aktualisierung des Kartenstils basierend auf dem aktuellen Thema der App
        if (Application.Current.RequestedTheme == AppTheme.Dark)
        {
            LoadMapDarkStyle();
        }
        else
        {
            TrackingMap.MapStyle = null; // Standard-Kartenstil verwenden
        }
    }

    private void LoadMapDarkStyle()
    {
        // The file is read off the UI thread, and the caller does not wait for it.
        Task.Run(async () =>
        {
            using (var stream = await FileSystem.OpenAppPackageFileAsync("MapStyle.json"))
            using (var reader = new StreamReader(stream))
            {
                var mapStyleJson = reader.ReadToEnd();
                // MapStyle is a map property, so the assignment is sent back to the main thread.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    TrackingMap.MapStyle = Maui.GoogleMaps.MapStyle.FromJson(mapStyleJson);
                });
            }
        }).SafeFireAndForget();
    }
}
