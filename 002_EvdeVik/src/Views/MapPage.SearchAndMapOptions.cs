/*
 * Handles the map page's search list and its map option buttons. The search list is shown and
 * hidden with a fade. While ShowSearchList focuses the entry itself, the
 * _ignoreFocusChangeSearchEntry flag keeps the entry's own focus events from hiding or reshowing
 * the list. The option buttons cycle the map type, toggle traffic and location pins, and zoom to
 * all pins, mirroring each choice into the view model. Location pins are built on a background
 * thread and added or removed on the main thread.
 */
using EvdeVik.ApiService.Dto;
using EvdeVik.Platforms.Helpers;
using Maui.GoogleMaps;
using Microsoft.Maui.ApplicationModel;
using Map = Maui.GoogleMaps.Map;
using Pin = Maui.GoogleMaps.Pin;

namespace EvdeVik.Views;

public partial class MapPage : BaseContentPage
{
    private void AdministrationSearchList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Clearing the selection leaves the list open; only picking an item closes it.
        if (e.CurrentSelection.FirstOrDefault() is not null)
        {
            HideSearchList();
        }
    }

    private void HideSearchList()
    {
        SearchList.FadeTo(0, 300, Easing.CubicOut);

        AdministrationSearchList.IsVisible = false;
        SearchList.IsVisible = false;

        // Focus moves to the map and the keyboard is dismissed, so the search entry ends up
        // unfocused.
        TrackingMap.Focus();

        KeyboardHelper.HideKeyboard();
        SearchBarEntry.Unfocus();
    }

    private void NoBorderEntry_Focused(object sender, FocusEventArgs e)
    {
        // Ignored while ShowSearchList(true) is focusing the entry itself, so that focus does not
        // call ShowSearchList a second time.
        if (!_ignoreFocusChangeSearchEntry)
        {
            ShowSearchList();
        }
    }

    private void ShowSearchList(bool focusEntry = false)
    {
        if (focusEntry)
        {
            // Set before the entry is focused, so the focus and unfocus handlers leave the list
            // alone until the delayed focus below completes.
            _ignoreFocusChangeSearchEntry = true;
        }

        // Refreshes the results for the current query before the list appears.
        _viewModel.OnAdministrationQueryStringChanged();

        SearchList.Opacity = 0;
        SearchList.IsVisible = true;

        AdministrationSearchList.IsVisible = true;

        SearchList.FadeTo(1, 300, Easing.CubicOut);

        if (focusEntry)
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                // The 200 ms delay lets the list appear first. The flag is cleared only after
                // Focus has been called.
                await Task.Delay(200);

                SearchBarEntry.Focus();
                _ignoreFocusChangeSearchEntry = false;
            });
        }
    }

    private void MapOptionsToggleButton_Pressed(object sender, EventArgs e)
    {
        if (sender is Button btn)
        {
            // Toggles between 0 and 45 degrees over 200 ms.
            btn.RotateTo(
                btn.Rotation == 0 ? 45 : 0,
                200, Easing.CubicOut);
        }
    }

    private void StopSearchButton_Pressed(object sender, EventArgs e)
    {
        // Three cases. An open list with an empty query closes. An open list or a non-empty query
        // has the query and selected vehicle cleared and reopens with focus. A closed list with an
        // empty query opens with focus.
        if (SearchList.IsVisible && string.IsNullOrEmpty(_viewModel.AdministrationQueryString))
        {
            HideSearchList();
        }
        else if (SearchList.IsVisible || !string.IsNullOrEmpty(_viewModel.AdministrationQueryString))
        {
            _viewModel.AdministrationQueryString = string.Empty;
            _viewModel.SelectedAdministration = null;
            ShowSearchList(true);
        }
        else
        {
            ShowSearchList(true);
        }
    }

    private void SearchBarEntry_Unfocused(object sender, FocusEventArgs e)
    {
        // Unfocus caused by a focus change made in code is ignored, so the list stays open.
        if (!_ignoreFocusChangeSearchEntry)
        {
            HideSearchList();
        }
    }

    private void OnZoomToFleetPressed(object sender, EventArgs args)
    {
        // With no pins there are no bounds to fit, so nothing happens.
        if (TrackingMap.Pins.Count > 0)
        {
            _viewModel.SelectedAdministration = null;

            TrackingMap.SelectedPin = null;

            // The bounds cover every pin, including location pins while they are shown.
            var positionsList = TrackingMap.Pins.Select(x => x.Position).ToArray();
            var bounds = Maui.GoogleMaps.Bounds.FromPositions(positionsList);

            // Blocks the calling thread until _mapLoadedResetEvent is set, then moves the camera.
            _mapLoadedResetEvent.WaitOne();

            MainThread.BeginInvokeOnMainThread(() =>
            {
                // 60 is the padding around the bounds.
                TrackingMap.MoveCamera(CameraUpdateFactory.NewBounds(bounds, 60));
            });
        }
    }

    private void OnSatelliteLayerPressed(object sender, EventArgs args)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Colours are chosen from the type before the switch. Leaving Hybrid for Street gives
            // a white button with gray text; any other step gives the primary colour with white
            // text.
            SatelliteButton.BackgroundColor = TrackingMap.MapType == MapType.Hybrid ? Colors.White : _lightPrimaryColor;
            SatelliteButton.TextColor = TrackingMap.MapType == MapType.Hybrid ? _grayColor : Colors.White;

            // Cycles Street to Satellite to Hybrid and back to Street, storing the new type in
            // SelectedMapType as well.
            if (TrackingMap.MapType == MapType.Street)
            {
                TrackingMap.MapType = _viewModel.SelectedMapType = MapType.Satellite;

                SatelliteButton.Text = "\uf7a2";
                SatelliteButton.FontFamily = _fontIconFamilySolid;
            }
            else if (TrackingMap.MapType == MapType.Satellite)
            {
                TrackingMap.MapType = _viewModel.SelectedMapType = MapType.Hybrid;

                SatelliteButton.Text = "\uf7a2";
                SatelliteButton.FontFamily = _fontIconFamilyLight;
            }
            else
            {
                TrackingMap.MapType = _viewModel.SelectedMapType = MapType.Street;
                SatelliteButton.Text = "\uf0ac";
                SatelliteButton.FontFamily = _fontIconFamilySolid;
            }
        });
    }


    private void OnTrafficLayerPressed(object sender, EventArgs args)
    {
        // One assignment flips the map's traffic layer and stores the new state in the view model.
        TrackingMap.IsTrafficEnabled = _viewModel.IsTrafficLayerEnabled = !TrackingMap.IsTrafficEnabled;

        TrafficLayerButton.TextColor = TrackingMap.IsTrafficEnabled ? _lightPrimaryColor : _grayColor;
    }

    private void OnLocationsPressed(object sender, EventArgs args)
    {
        // The flag is flipped before ToggleLocations, which reads it to choose between adding and
        // removing pins.
        _viewModel.LocationsVisible = !_viewModel.LocationsVisible;
        ToggleLocations();
        LocationsButton.TextColor = _viewModel.LocationsVisible ? _lightPrimaryColor : _grayColor;
    }

    private void ToggleLocations() => Task.Run(() =>
    {
        if (_viewModel.LocationsVisible)
        {
            foreach (var location in _viewModel.Locations)
            {
                // Locations that fail IsValidLocation get no pin.
                if (location.Location.IsValidLocation())
                {
                    var icon = location.Location.Type switch
                    {
                        LocationTypeDTO.Business => "\uf275",
                        LocationTypeDTO.GasStation => "⛽",
                        LocationTypeDTO.Home => "\uf015",
                        LocationTypeDTO.Office => "\uf0f7",
                        LocationTypeDTO.Private => "\uf007",
                        _ => "?"
                    };

                    // Tag holds the location Id, and a missing description shows as "-".
                    // PinType.Place is what the removal branch looks for.
                    Pin pin = new()
                    {
                        Tag = location.Id,
                        Address = location.Address.Address + " " + location.Address.City,
                        Label = string.IsNullOrEmpty(location.Description) ? "-" : location.Description,
                        IsDraggable = false,
                        Anchor = new Point(0.5, 0.5),
                        InfoWindowAnchor = new Point(0.5, 0),
                        Position = new Maui.GoogleMaps.Position(location.Location.LatitudeDouble, location.Location.LongitudeDouble),
                        PinColor = _accentColor,
                        ZIndex = 0,
                        Type = PinType.Place,
                        FontIcon = new FontImageSource()
                        {
                            Glyph = icon,
                            FontFamily = _fontIconFamilySolid,
                            Size = 20,
                            Color = Colors.White
                        }
                    };

                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        // Rechecked on the main thread, so pins queued before the user switched
                        // locations off are not added afterwards.
                        if (_viewModel.LocationsVisible)
                        {
                            TrackingMap.Pins.Add(pin);
                        }
                    });
                }
            }
        }
        else
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // ToList takes a copy, so pins can be removed from TrackingMap.Pins while
                // iterating.
                foreach (Pin pin in TrackingMap.Pins.Where(x => x.Type == PinType.Place).ToList())
                {
                    TrackingMap.Pins.Remove(pin);
                }
            });
        }
    });
}
