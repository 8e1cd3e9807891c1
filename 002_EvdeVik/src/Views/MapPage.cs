using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics.Platform;
using System.Collections.Concurrent;
using Maui.GoogleMaps;
using EvdeVik.ApiService.Dto;
#if ANDROID
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using EvdeVik.Droid;
using EvdeVik.Services;
using Microsoft.Maui.Platform;
using Xamarin.Google.Android.Material.Tabs;
using static Android.Content.Context;
using static Microsoft.Maui.ApplicationModel.Platform;
using static Microsoft.Maui.ApplicationModel.Permissions;
#endif
namespace EvdeVik.Views
{
    public partial class MapPage: BaseContentPage
    {
        private IEnumerable<Models.GroupDTO> Groups => _viewModel.GroupCollection;
        private IEnumerable<EquipmentDTO> _administrationsAll => _viewModel.AdministrationCollection;
        private ILogger<MapPage> _mapPageLogger;
        private ILogger _logger => _mapPageLogger ??= Services.ServiceLocator.Resolve<ILogger<MapPage>>();

        private async void ZoomToVehicle(Pin selectedPin, bool zoomToVehicle = false, bool zoom = false)
        {
            selectedPin.Address = _viewModel.SelectedDriverName;
            TrackingMap.SelectedPin = selectedPin;

            if (zoomToVehicle)
            {
                await TrackingMap.AnimateCamera(CameraUpdateFactory.NewPositionZoom(selectedPin.Position, 14));
            }
            else if (zoom)
            {
                await TrackingMap.AnimateCamera(CameraUpdateFactory.NewPositionZoom(selectedPin.Position, 12));
            }
            else
            {
                await TrackingMap.AnimateCamera(CameraUpdateFactory.NewPosition(selectedPin.Position));
            }

            InfoPanel.IsVisible = true;
        }
        private async Task CheckPinVisibilityAndZoom(bool zoomToVehicle, Pin selectedPin)
        {
            if (zoomToVehicle)
            {
                await Task.Delay(200);
                bool isPinVisible = await ShowInfoForPin(selectedPin);
                if (!isPinVisible)
                {
                    await MainThread.InvokeOnMainThreadAsync(async () => await TrackingMap.AnimateCamera(CameraUpdateFactory.NewPositionZoom(selectedPin.Position, 17)));
                    isPinVisible = await ShowInfoForPin(selectedPin);
                }
                if (!isPinVisible)
                {
                    await MainThread.InvokeOnMainThreadAsync(async () => await TrackingMap.AnimateCamera(CameraUpdateFactory.NewPositionZoom(selectedPin.Position, 19)));
                    await Task.Delay(400);
                    await MainThread.InvokeOnMainThreadAsync(() => isPinVisible = TrackingMap.ShowInfoWindow(selectedPin));
                }
            }
        }

        private async Task<bool> ShowInfoForPin(Pin selectedPin)
        {
            bool isPinVisible = false;
            await Task.Delay(400);
            await MainThread.InvokeOnMainThreadAsync(() => isPinVisible = TrackingMap.ShowInfoWindow(selectedPin));
            return isPinVisible;
        }

        private void OnToggleTrackingInfoPanel(object sender, EventArgs e)
        {
            TrackingMap.Padding = new Thickness(0, 0, 0, 0);
            TrackingMap.SelectedPin = null;
            InfoPanel.IsVisible = false;
        }

        private void OnCloseTrackingInfoPanel(object sender, EventArgs e)
        {
            OnToggleTrackingInfoPanel(sender, e);
        }
        private void UpdateSelectedAdministrations()
        {
            var groupIds = Groups.Where(x => x.IsSelected).Select(x => x.Id);

            if (_administrationsAll == null || !_administrationsAll.Any())
            {
                return;
            }

            var administrationsToAdd = _administrationsAll
                .Where(x => groupIds.Contains(x.Group.Id) && !x.IsAdded.GetValueOrDefault());

            var removeAdministrations = _administrationsAll.Where(x => !groupIds.Contains(x.Group.Id) && x.IsAdded!=false);

            var pinsToRemove = TrackingMap.Pins.Where(x => removeAdministrations.Select(a=>a.Id).Contains((long)x.Tag));

            var administrations = _administrationsAll.Where(x => groupIds.Contains(x.Group.Id)).ToArray();
            foreach (var a in administrations)
            {
                a.IsAdded = null;
            }

            _ = UpdatePins(administrations);

            foreach (var pinToRemove in pinsToRemove.ToList())
            {
                TrackingMap.Pins.Remove(pinToRemove);
            }

            foreach (var removeAdministration in removeAdministrations)
            {
                removeAdministration.IsAdded = false;
            }
        }
        private async Task UpdatePins(IEnumerable<EquipmentDTO> administrations)
        {
            _mapLoadedResetEvent.WaitOne();
            await _semaphoreUpdateAdministrations.WaitAsync();
            try
            {
#if DEBUG
            _logger.LogTrace("Semaphore Update Administrations Acquired");
#endif
            foreach (var administration in administrations)
            {
                Pin? administrationPin = null;
                if (_mapInitialized )
                    administrationPin = TrackingMap.Pins.ToList().FirstOrDefault(x=>(long)x.Tag == administration.Id);
                
                var deviceOnline = administration.EngineRunning && administration.Latency < 600;

                if (administration.HasLocation)
                {
                    if (administrationPin == null)
                    {
                        if (administration.IsAdded == false)
                            continue;
                        
                        (string icon, int zIndex) = GetMarkerIcon(administration.EquipmentType, administration.Angle, deviceOnline);

                        administrationPin = new Pin
                        {
                            Label = $"{(string.IsNullOrEmpty(administration.EquipmentHeader.SerialNumber) ? administration.Description: administration.EquipmentHeader.SerialNumber)} " +
                                    $"{(_viewModel.IsVehicleNumberVisible ? $" ({administration.EquipmentHeader.VehicleNumber})":string.Empty)}",
                            Address = administration.DriverName,
                            IsDraggable = false,
                            Anchor = new Point(0.5, 0.5),
                            Type = PinType.Generic,
                            Position = new Position(administration.Location.LatitudeDouble, administration.Location.LongitudeDouble),
#if ANDROID
                            FontIcon = new FontImageSource { Glyph = icon, Color = Colors.White, FontFamily = _fontIconFamilySolid },
#endif
                            PinColor = deviceOnline ? _lightPrimaryColor: _grayColor,
                            GroupColor = (administration.Group?.Color is not null && _viewModel.ShowPinGroupColor)?Color.FromArgb(administration.Group.Color):null,
                            Angle = administration.Angle,
                            HasAngle = deviceOnline,
                            InfoWindowAnchor = new Point(0.5, 0),
                            ZIndex = deviceOnline ? _maxZIndex : zIndex,
                            Tag = administration.Id,
                        };

                        await MainThread.InvokeOnMainThreadAsync(async () =>
                        {
                            TrackingMap.Pins.Add(administrationPin);
                            if (_viewModel.SelectedAdministration?.Id == administration.Id)
                            {
                                administrationPin.ZIndex = _maxZIndex;
                                await TrackingMap.AnimateCamera(CameraUpdateFactory.NewPosition(administrationPin.Position));
                            }
                        });

                        administration.IsAdded = true;
                        continue;
                    }
                    else
                    {
                         var markerData = GetMarkerIcon(administration.EquipmentType, administration.Angle, deviceOnline);

                        await MainThread.InvokeOnMainThreadAsync(async () =>
                        {
                            // A vehicle whose pin is (still) on the map is added; a group choice may have just removed it.
                            administration.IsAdded = TrackingMap.Pins.Contains(administrationPin);
                            // Update existing marker properties
                            administrationPin.PinColor = deviceOnline ? _lightPrimaryColor: _grayColor;
                            administrationPin.GroupColor = (administration.Group?.Color is not null && _viewModel.ShowPinGroupColor)?Color.FromArgb(administration.Group.Color):null;
                            administrationPin.Angle = administration.Angle;
                            administrationPin.HasAngle = deviceOnline;
                            administrationPin.Position = new Position(administration.Location.LatitudeDouble, administration.Location.LongitudeDouble);

                            if (_viewModel.SelectedAdministration?.Id == administration.Id)
                            {
                                administrationPin.ZIndex = _maxZIndex;
                                if (_mapPageIsActive)
                                {
                                    await TrackingMap.AnimateCamera(CameraUpdateFactory.NewPosition(administrationPin.Position));
                                }
                            }
                            else
                            {
                                administrationPin.ZIndex = markerData.ZIndex;
                            }
                        });
                    }
                }
            }
            if (!_mapInitialized)
            {
                if (_viewModel.SelectedAdministration is null)
                    OnZoomToFleetPressed(this, new EventArgs());
                _mapInitialized = true;
                _viewModel.OnMapPinsLoaded();
                MainThread.BeginInvokeOnMainThread(() => TrackingMap.Cluster());
            }
            }
            finally
            {
                _semaphoreUpdateAdministrations.Release();
            }
#if DEBUG
            _logger.LogTrace("Semaphore Update Administrations Released");
#endif
        }
    }
}
