/*
 * Builds the destination part of the trip form in code. Entries for postal code, city and
 * description, labels for the vehicle glyph and licence plate, a map and three command buttons are
 * bound by property path and stacked vertically. No source is set on any binding, so each path
 * resolves against the BindingContext the returned layout inherits. The three destination entries
 * can be edited only while CanEditTripFromTo is true.
 */
using AsyncAwaitBestPractices.MVVM;
using AsyncAwaitBestPractices;

using Maui.GoogleMaps;
using Map = Maui.GoogleMaps.Map;
using Maui.GoogleMaps.Logics.Abstraction;
using Pin = Maui.GoogleMaps.Pin;
using Polyline = Maui.GoogleMaps.Polyline;

using CommunityToolkit.Maui.Extensions;
using Microsoft.Extensions.Options;

namespace EvdeVik.Views;

public partial class TripDetailPage : BaseContentPage
{
    private View CreateTripDestinationLayout()
    {
        var toPostalCodeEntry = new Entry();
        // The dotted path goes through Trip, so the entry shows the destination of whichever Trip
        // the context exposes.
        toPostalCodeEntry.SetBinding(Entry.TextProperty, "Trip.ToPostalCode");
        // All three destination entries share this one flag, so they are enabled or disabled
        // together.
        toPostalCodeEntry.SetBinding(VisualElement.IsEnabledProperty, nameof(TripDetailViewModel.CanEditTripFromTo));

        var toCityEntry = new Entry();
        toCityEntry.SetBinding(Entry.TextProperty, "Trip.ToCity");
        toCityEntry.SetBinding(VisualElement.IsEnabledProperty, nameof(TripDetailViewModel.CanEditTripFromTo));

        var toDescriptionEntry = new Entry();
        toDescriptionEntry.SetBinding(Entry.TextProperty, "Trip.ToDescription");
        toDescriptionEntry.SetBinding(VisualElement.IsEnabledProperty, nameof(TripDetailViewModel.CanEditTripFromTo));

        var vehicleIconLabel = new Label();
        vehicleIconLabel.SetBinding(Label.TextProperty, nameof(TripDetailViewModel.VehicleIconGlyph));

        var licensePlateLabel = new Label();
        licensePlateLabel.SetBinding(Label.TextProperty, "Trip.LicensePlate");

        var map = new Map();
        // Only the initial camera update is bound; later camera moves are not driven from here.
        map.SetBinding(Map.InitialCameraUpdateProperty, nameof(TripDetailViewModel.InitialCameraUpdate));

        var cancelButton = new Button();
        cancelButton.SetBinding(Button.CommandProperty, nameof(TripDetailViewModel.CancelCommand));

        var saveButton = new Button();
        saveButton.SetBinding(Button.CommandProperty, nameof(TripDetailViewModel.SaveCommand));

        var expandMapButton = new Button();
        expandMapButton.SetBinding(Button.CommandProperty, nameof(TripDetailViewModel.ExpandMapCommand));

        // The order of Children is the top-to-bottom order on screen.
        return new VerticalStackLayout
        {
            Children =
            {
                toPostalCodeEntry,
                toCityEntry,
                toDescriptionEntry,
                vehicleIconLabel,
                licensePlateLabel,
                map,
                cancelButton,
                saveButton,
                expandMapButton
            }
        };
    }
}
