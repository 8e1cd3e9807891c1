/*
 * Creates the item template for the rides list. The factory runs once for each item the list
 * creates, so every row gets its own controls whose bindings read the RideDTO bound to that row.
 * Selection, odometer, remarks, both dates and the correction flag use TwoWay bindings, so user
 * input is written back into the item.
 */
using EvdeVik.ApiService.Dto;
using Microsoft.Maui.Controls;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EvdeVik.Views;

public partial class TripsPage : BaseContentPage
{
	private static DataTemplate CreateRideTemplate()
	{
		return new DataTemplate(() =>
		{
			var selectedCheckBox = new CheckBox();
			selectedCheckBox.SetBinding(CheckBox.IsCheckedProperty, new Binding(nameof(RideDTO.IsSelected), BindingMode.TwoWay));

			var durationLabel = new Label();
			durationLabel.SetBinding(Label.TextProperty, nameof(RideDTO.Duration));

			var odometerEntry = new Entry { Keyboard = Keyboard.Numeric };
			// The text of the entry goes through To, so the edited value lands on the ride's
			// arrival record.
			odometerEntry.SetBinding(Entry.TextProperty, new Binding("To.Odometer", BindingMode.TwoWay));

			var distanceLabel = new Label();
			distanceLabel.SetBinding(Label.TextProperty, nameof(RideDTO.DistanceDisplay));

			var averageFuelLabel = new Label();
			averageFuelLabel.SetBinding(Label.TextProperty, nameof(RideDTO.AverageFuelUsed));

			// All three fuel labels bind to AverageFuelUsed, so they show the same text.
			var averageFuelUnitLabel = new Label();
			averageFuelUnitLabel.SetBinding(Label.TextProperty, nameof(RideDTO.AverageFuelUsed));

			var averageFuelDetailLabel = new Label();
			averageFuelDetailLabel.SetBinding(Label.TextProperty, nameof(RideDTO.AverageFuelUsed));

			var remarksEditor = new Editor();
			remarksEditor.SetBinding(Editor.TextProperty, new Binding(nameof(RideDTO.Remarks), BindingMode.TwoWay));

			var arrivalPicker = new DatePicker();
			arrivalPicker.SetBinding(DatePicker.DateProperty, new Binding("To.DateTime", BindingMode.TwoWay));
			// Both date pickers can be edited only while IsCorrection is true.
			arrivalPicker.SetBinding(VisualElement.IsEnabledProperty, nameof(RideDTO.IsCorrection));

			var departurePicker = new DatePicker();
			departurePicker.SetBinding(DatePicker.DateProperty, new Binding("From.DateTime", BindingMode.TwoWay));
			departurePicker.SetBinding(VisualElement.IsEnabledProperty, nameof(RideDTO.IsCorrection));

			var correctionCheckBox = new CheckBox();
			// This checkbox writes IsCorrection back to the item, which also drives whether the
			// two date pickers are enabled.
			correctionCheckBox.SetBinding(CheckBox.IsCheckedProperty, new Binding(nameof(RideDTO.IsCorrection), BindingMode.TwoWay));

			var arrivedLabel = new Label();
			arrivedLabel.SetBinding(Label.TextProperty, nameof(RideDTO.ArrivedString));

			var departedLabel = new Label();
			departedLabel.SetBinding(Label.TextProperty, nameof(RideDTO.DepartedString));

			return new VerticalStackLayout
			{
				Children =
				{
					selectedCheckBox,
					durationLabel,
					odometerEntry,
					distanceLabel,
					averageFuelLabel,
					averageFuelUnitLabel,
					averageFuelDetailLabel,
					remarksEditor,
					arrivalPicker,
					departurePicker,
					correctionCheckBox,
					arrivedLabel,
					departedLabel
				}
			};
		});
	}
}
