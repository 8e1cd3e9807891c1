/*
 * Shows one trip on a Google map: the route is drawn as polylines colored by speed range, with a
 * pin for each eco event and start and end markers. Drawing starts only once three things are
 * true: the map has loaded, the view model is bound, and its speed definitions are available.
 * Whichever of these comes last calls TripDetailVM_LoadedSpeedDefinitions, and a flag lets that
 * handler run only once. It builds the speed sections on a background task, adds them to the map
 * and fits the camera on the main thread. It then calls TripDetailVM_LoadedTripExtended, which
 * builds the event pins and ends with LoadMapObjects for the start and end markers and the icons.
 * While the page is visible, theme changes switch the map style.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using AsyncAwaitBestPractices;
using EvdeVik.ApiService.Dto;
using EvdeVik.Helpers.Extensions;
using EvdeVik.Models;
using EvdeVik.Services;
using Maui.GoogleMaps;
using LiveChartsCore;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel.Drawing;
using LiveChartsCore.VisualElements;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Graphics;
using SkiaSharp;
using SignalRangeDTO = EvdeVik.ApiService.Dto.SignalRangeDTO;
using System.Threading.Tasks;
using Microsoft.Maui;
using EvdeVik.Resx;
using EvdeVik.ApiService;
using Microsoft.Maui.Devices;

namespace EvdeVik.Views
{
    public partial class TripDetailPage : BaseContentPage
    {
        private TripDetailViewModel _viewModel;
        private Pin _startPin, _endPin;
        private string _fontIconFamilySolid;
        private double _zoomLevel;
        private Polyline _routeLine;
        /// <summary>
        /// IsSpeedDefsLoaded is checked and set under the lock on _speedRouteSections, so the speed
        /// route is built at most once per page instance.
        /// </summary>
        private bool IsTripLoaded = false, IsSpeedDefsLoaded = false;
        /// <summary>
        /// Filled by LoadSpeedSections; it is also the lock object for the once-only guard and the
        /// point source when the camera is fitted, both after loading and in ExpandButton_Pressed.
        /// </summary>
        private List<Maui.GoogleMaps.Polyline> _speedRouteSections = new List<Maui.GoogleMaps.Polyline>();
        /// <summary>
        /// Built in TripDetailVM_LoadedTripExtended; LoadMapObjects later gives each of these pins
        /// its icon.
        /// </summary>
        private List<Pin> _eventPins = new List<Pin>();
        private readonly ILogger<TripDetailPage> _loggingService;
        private Color _lightPrimaryColor;
        private Color _grayColor;

        public TripDetailPage(ILogger<TripDetailPage> loggingService)
        {
            InitializeComponent();
            TripMap.MapLoaded += TripMap_MapLoaded;
            _loggingService = loggingService;
        }
        
        /// <summary>
        /// Covers the order where the speed definitions arrived before the map finished loading.
        /// </summary>
        void TripMap_MapLoaded(System.Object sender, System.EventArgs e)
        {
            _ = Task.Run(async () =>
            {
                if (_viewModel.IsSpeedDefLoaded)
                {
                    TripDetailVM_LoadedSpeedDefinitions(this, System.EventArgs.Empty);
                }
            });
        }

        protected override void OnBindingContextChanged()
        {
           
            base.OnBindingContextChanged();

            if (this.BindingContext != null)
            {
                _viewModel = this.BindingContext as TripDetailViewModel;

                // Covers the order where the map has loaded and speed definitions are already
                // present when the view model is bound; otherwise the subscription below or
                // TripMap_MapLoaded starts the drawing.
                if (_viewModel.Trip != null && this.TripMap.IsLoaded && _viewModel.IsSpeedDefLoaded)
                {
                    _ = Task.Run(async () =>
                    {
                        TripDetailVM_LoadedSpeedDefinitions(this, System.EventArgs.Empty);
                    });
                }

                _viewModel.LoadedSpeedDefinitions += TripDetailVM_LoadedSpeedDefinitions;
            }
        }

        void TripDetailVM_LoadedSpeedDefinitions(System.Object sender, System.EventArgs e)
        {
            _loggingService.LogInformation("SPEED DEFS LOADED -> adding speed route line to map!!");
            // Up to three paths can call this handler, some from background threads; checking and
            // setting the flag under the lock lets only the first caller continue.
            lock (_speedRouteSections)
            {
                if (IsSpeedDefsLoaded) return;
                IsSpeedDefsLoaded = true;
            }

			// With no points nothing is drawn, and the event and start/end pin steps chained below
			// are not reached either.
			if (_viewModel.Trip != null && _viewModel.Trip.Points.Count != 0)
			{
                Task.Run(async () =>
                {
                    LoadSpeedSections();

                    // Polylines are built off the UI thread but added to the map on the main
                    // thread; awaiting makes the additions finish before the camera move is
                    // queued.
                    await MainThread.InvokeOnMainThreadAsync(() =>
                    {
                        foreach (var speedSection in _speedRouteSections)
                        {
                            TripMap.Polylines.Add(speedSection);
                        }
                    });

                    // Fits the camera to every position of every section, passing 0.3 and
                    // _zoomLevel to the helper; a null span leaves the camera where it is.
                    var span = MapDistanceCalculation.GetRegionAndZoom(_speedRouteSections.SelectMany(x => x.Positions).ToList(), 0.3f, _zoomLevel);
                        
                    if (span != null) MainThread.BeginInvokeOnMainThread(() =>
					{

						TripMap.MoveToRegion(span);
					});
                    TripDetailVM_LoadedTripExtended(this, System.EventArgs.Empty);

				}).SafeFireAndForget();
			}
		}

        void TripDetailVM_LoadedTripExtended(System.Object sender, System.EventArgs e)
        {
			
			_loggingService.LogInformation("TRIP_EXTENDED IS LOADED -> adding events to map!!");

			IsTripLoaded = true;

            Task.Run(() => {
                // A null Events list makes the comparison false, so no event pins are made, but
                // LoadMapObjects still runs.
                if (_viewModel.Trip.Events?.Count() > 0)
                {
                    foreach (var _event in _viewModel.Trip.Events)
                    {
                        // Label is the localized resource keyed by the event type's enum name.
                        // ZIndex stacks overspeeding (4) above harsh acceleration and braking (3),
                        // which sit above harsh turning and high engine speed (2), which sit above
                        // standing still and any other type (1).
                        Pin eventPin = new Pin
                        {
                            Label = AppResources.ResourceManager.GetString(Enum.GetName(typeof(EcoEventTypeDTO), _event.Type)),
                            Tag = _event,
                            Anchor = new Point(0.5, 0.5),
                            ZIndex = _event.Type switch
                            {
                                EcoEventTypeDTO.HarshAcceleration => 3,
                                EcoEventTypeDTO.HarshBraking => 3,
                                EcoEventTypeDTO.HarshTurning => 2,
                                EcoEventTypeDTO.Overspeeding => 4,
                                EcoEventTypeDTO.HighEngineSpeed => 2,
                                EcoEventTypeDTO.StandingStill => 1,
                                _ => 1,
                            }
                        };

                        // The DTO holds coordinates as decimal; Position needs double.
                        eventPin.Position = new Position(decimal.ToDouble(_event.Location.Latitude), decimal.ToDouble(_event.Location.Longitude));

                        _eventPins.Add(eventPin);
                    }

                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        foreach (var eventPin in _eventPins)
                        {
                            TripMap.Pins.Add(eventPin);
                        }
                    });
                }

                LoadMapObjects();
            }).SafeFireAndForget();
		}

		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);

            if (DeviceInfo.Current.Platform == DevicePlatform.Android)
            {
				// On Android only the bottom margin changes, set to the status bar height from the
				// platform service; the other three margins are kept.
				RootLayout.Margin = new Thickness(RootLayout.Margin.Left, RootLayout.Margin.Top, RootLayout.Margin.Right, ServiceLocator.Resolve<IPlatformSpecificsService>().GetStatusBarHeight());
			}
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			Application.Current.Resources.TryGetValue("FaSolid", out var valueSolid);
			// Assigning the OnPlatform<string> to a string uses its implicit conversion to the
			// current platform's value.
			_fontIconFamilySolid = valueSolid as OnPlatform<string>;

			// Zoom value given to MapDistanceCalculation.GetRegionAndZoom whenever the camera is
			// fitted: 0.65 on Android, 0.55 elsewhere.
			_zoomLevel = DeviceInfo.Current.Platform == DevicePlatform.Android ? 0.65 : 0.55;

			TripMap.UiSettings.CompassEnabled = true;
			TripMap.UiSettings.TiltGesturesEnabled = true;
			TripMap.UiSettings.ScrollGesturesEnabled = true;
			TripMap.UiSettings.ZoomGesturesEnabled = true;
			TripMap.UiSettings.ZoomControlsEnabled = false;
			TripMap.UiSettings.MapToolbarEnabled = true;

			// Subscribed here and removed in OnDisappearing, so the map style follows theme
			// changes only while the page is visible.
			Application.Current.RequestedThemeChanged += Current_RequestedThemeChanged;

			if (Application.Current.RequestedTheme == AppTheme.Dark)
			{
				SetMapStyleToDark();
			}
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			Application.Current.RequestedThemeChanged -= Current_RequestedThemeChanged;
		}

		private void Current_RequestedThemeChanged(object s, AppThemeChangedEventArgs a)
		{
			if (Application.Current.RequestedTheme == AppTheme.Dark)
			{
				SetMapStyleToDark();
			}
			else
			{
				// Clearing the style returns the map to its default look for the light theme.
				TripMap.MapStyle = null;
			}
		}

        void LoadMapObjects()
        {
			// Both markers index into Points, so a missing trip or an empty point list returns
			// before anything is added.
			if (_viewModel.Trip == null || _viewModel.Trip.Points.Count == 0) return;
            
			MainThread.BeginInvokeOnMainThread(() => {

                _startPin = new Pin { Label = "start" };
                _endPin = new Pin { Label = "end" };

                TripMap.Pins.Add(_startPin);
                TripMap.Pins.Add(_endPin);

				_endPin.Anchor = new Point(0.5, 1);
                _startPin.Anchor = new Point(0.5, 1);

                _startPin.ZIndex = 4;
                _startPin.Position = new Position(_viewModel.Trip.Points[0].Lat, _viewModel.Trip.Points[0].Lon);

                _endPin.ZIndex = 4;
                _endPin.Position = new Position(_viewModel.Trip.Points.Last().Lat, _viewModel.Trip.Points.Last().Lon);

                _startPin.Icon = BitmapDescriptorFactory.FromBundle("marker_start");
                _endPin.Icon = BitmapDescriptorFactory.FromBundle("marker_end");

                // Event pins get their icons here, on the main thread, from bundled images named
                // "event_" plus the lowercased event type, e.g. event_overspeeding for
                // Overspeeding.
                foreach (var _eventPin in _eventPins)
                {
                    if (_eventPin.Tag is EcoEventDTO ecoEvent)
                    {
                        _eventPin.Icon = BitmapDescriptorFactory.FromBundle("event_"+ecoEvent.Type.ToString().ToLower());
                    }
                }
            });
        }
        
        /// <summary>
        /// Splits the route into consecutive polylines, one per run of points whose speed falls in
        /// the same color range. Each point i from 1 on is colored by its own speed, and the first
        /// point only starts the first line.
        /// </summary>
        void LoadSpeedSections()
        {
            string _prevColor = string.Empty;
            var polyline = new Maui.GoogleMaps.Polyline { StrokeWidth = 5f };
		    polyline.Positions.Add(new Position(_viewModel.Trip.Points[0].Lat, _viewModel.Trip.Points[0].Lon));

		    for (int i = 1; i < _viewModel.Trip.Points.Count; i++)
		    {
				// RouteSpeeds is read in step with Trip.Points, so it needs an entry at every
				// point index.
				int _speed = _viewModel.RouteSpeeds[i];
				string _color = string.Empty;

				// Ranges are half-open [From, To), and if several contain the speed the last one
				// in the list wins; e.g. speed 50 with ranges 0–50 and 50–90 takes the 50–90
				// color.
				foreach (SignalRangeDTO _range in _viewModel.SpeedColorRanges)
				{
					if (_range.From <= _speed && _speed < _range.To)
					{
						_color = _range.PrimaryColor;
					}
				}

				Position _position = new Position(_viewModel.Trip.Points[i].Lat, _viewModel.Trip.Points[i].Lon);

				// An empty _prevColor marks the first segment, which takes the color of point 1.
				if (_prevColor == _color || string.IsNullOrEmpty(_prevColor))
				{
					polyline.StrokeColor = Color.FromArgb(_color);
					polyline.Positions.Add(_position);

                    _prevColor = _color;
				}
				else
				{
					// The boundary point ends the old section and also starts the new one, so
					// adjacent colors meet without a gap. Example: colors A, A, B for points 1–3
					// give an A line p0–p3 and a B line starting at p3.
					polyline.Positions.Add(_position);
					_speedRouteSections.Add(polyline);

					polyline = new Maui.GoogleMaps.Polyline { StrokeWidth = 5f, StrokeColor = Color.FromArgb(_color) };
					polyline.Positions.Add(_position);

                    _prevColor = _color;
				}
			}

            // Add final part
            if (polyline.Positions.Count > 1)
            {
                // A trailing section that holds only its boundary point is dropped, because the
                // previous section already reaches that point.
                _speedRouteSections.Add(polyline);
            }
		}

		private void ExpandButton_Pressed(object sender, EventArgs e)
		{
			Task.Run(async () =>
			{
                // Waits 300 ms on a background task before fitting the camera.
                await Task.Delay(300);

                MapSpan span = null;

                // When the view model reports the map as expanded, the fit uses a zoom value 0.1
                // below the normal one.
                if (_viewModel.IsMapExpanded)
                {
                    span = MapDistanceCalculation.GetRegionAndZoom(_speedRouteSections.SelectMany(x => x.Positions).ToList(), 0.3f, _zoomLevel-0.1);
                }
                else
                {
					span = MapDistanceCalculation.GetRegionAndZoom(_speedRouteSections.SelectMany(x => x.Positions).ToList(), 0.3f, _zoomLevel);
				}

				if (span != null) MainThread.BeginInvokeOnMainThread(() =>
				{
					TripMap.MoveToRegion(span);
				});
			});
		}
	}
}
