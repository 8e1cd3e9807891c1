/*
 * Collects inspection media into the view model's TakenPhotos collection, which the carousel's
 * inspection views bind to. Gallery picks, photo captures and video recordings are each read fully
 * into a byte array by StreamToByteArray and wrapped in a TakenPhoto, with the video flag set only
 * for recordings. Removing an item asks for confirmation first. The switch handler calls
 * GetVINorLPInspect or GetInspectionHistory depending on IsToggled. The leave handler sends a
 * message, deletes the stored scan and status keys, then navigates back.
 */
using EvdeVik.Models.Checklist;
using EvdeVik.Models.VehicleInspection;
using EvdeVik.ViewModels;
using Microsoft.Maui.Graphics.Platform;
using SkiaSharp;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Application = Microsoft.Maui.Controls.Application;
using Color = Microsoft.Maui.Graphics.Color;
using Command = Microsoft.Maui.Controls.Command;
using System.ComponentModel;
using EvdeVik.Helpers.Contracts;
using System;
using System.IO;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using CommunityToolkit.Mvvm.Messaging;

namespace EvdeVik.Views;

public partial class VehicleInspectionPage : BaseContentPage
{
	public TakenPhoto SelectedVehicleInspectionPhoto;
	/// <summary>
	/// Same instance as the BindingContext, so handlers here change the collections the page is
	/// bound to.
	/// </summary>
	VehicleInspectionPageModel viewmodel;

	public VehicleInspectionPage(VehicleInspectionPageModel viewmodel)
	{
		InitializeComponent();
		BindingContext = viewmodel;
		this.viewmodel = viewmodel;
	}

	/// <summary>
	/// Raises UpdateTab, not INotifyPropertyChanged; copying the delegate to a local first keeps
	/// the null check and the call on the same value.
	/// </summary>
	protected virtual void OnPropertyChanged(string propertyName)
	{
		var handler = this.UpdateTab;
		if (!(handler is null))
		{
			var eventArgs = new PropertyChangedEventArgs(propertyName);
			handler(this, eventArgs);
		}
	}

	public event PropertyChangedEventHandler UpdateTab;

	private async void NotifyButton_Clicked(object sender, EventArgs e)
	{
		WeakReferenceMessenger.Default.Send("");
		// Both keys are removed before the alert, so the stored state is gone even before the user
		// dismisses it.
		SecureStorage.Remove("vehicle_scan");
		SecureStorage.Remove("inspect_status");
		await DisplayAlert("Communication", "Bạn đã rời khỏi phương tiện", "Ok");

		await Shell.Current.GoToAsync("..");
	}

	private async void btnGallery_Clicked(object sender, EventArgs e)
	{
		try
		{
			await CrossMedia.Current.Initialize();

			var mediaOptions = new PickMediaOptions()
			{
				PhotoSize = PhotoSize.Small
			};
			var photos = await CrossMedia.Current.PickPhotosAsync(mediaOptions);

			// A cancelled pick returns null and leaves TakenPhotos unchanged.
			if (photos == null)
				return;

			foreach (var photo in photos)
			{
				using var stream = photo.GetStream();
				var photoByte = StreamToByteArray(stream);

				var photoItem = new TakenPhoto(Path.GetFileName(photo.Path), photoByte);
				viewmodel.TakenPhotos.Add(photoItem);
			}
		}
		catch (Exception ex)
		{
			Console.WriteLine($"Exception: {ex.Message}");
		}
	}

	/// <summary>
	/// Copies from the stream's current position to its end, so a stream already read to its end
	/// gives an empty array; the caller keeps ownership of the stream.
	/// </summary>
	public byte[] StreamToByteArray(Stream stream)
	{
		byte[] byteArr;
		using (var memoryStream = new MemoryStream())
		{
			// Copy the stream to the memory stream
			stream.CopyTo(memoryStream);
			// Convert the memory stream to a byte array
			byteArr = memoryStream.ToArray();
		}

		return byteArr;
	}

	private async void btnCamera_Clicked(object sender, EventArgs e)
	{
		try
		{
			if (sender is MenuItem mnuitem)
			{
				// Only the first style class decides: "photo" captures a still image, and any
				// other value records a video.
				if (mnuitem.StyleClass.FirstOrDefault() == "photo")
				{
					var photos = await MediaPicker.CapturePhotoAsync();

					if (photos == null)
						return;

					using var stream = await photos.OpenReadAsync();

					var photoByte = StreamToByteArray(stream);

					var photoItem = new TakenPhoto(photos.FileName!, photoByte);

					viewmodel.TakenPhotos.Add(photoItem);
				}
				else
				{
					FileResult videoResult;

					// Camera permission is requested only on the video path.
					var status = await Permissions.RequestAsync<Permissions.Camera>();

					if (status != PermissionStatus.Granted)
						return;

					videoResult = await MediaPicker.CaptureVideoAsync();

					if (videoResult == null)
						return;
					using var stream = await videoResult.OpenReadAsync();

					// Passing true as the third argument marks the item as a video.
					var item = new TakenPhoto(videoResult.FileName, StreamToByteArray(stream), true);

					viewmodel.TakenPhotos.Add(item);
				}
			}
		}
		catch (Exception ex)
		{
			Console.WriteLine($"Exception: {ex.Message}");
		}
	}

	private async void btnRemovePhoto_Clicked(object sender, EventArgs e)
	{
		if (sender is ImageButton btn)
		{
			if (btn.CommandParameter is TakenPhoto takenPhoto)
			{
				var answer = await DisplayAlert("Warning", "Do you want to delete this?", "Yes", "No");

				// Answering No leaves the collection as it was.
				if (answer)
				{
					viewmodel.TakenPhotos.Remove(takenPhoto);
				}
			}
		}
	}

	private void SfToggle_StateChanged(object sender, ToggledEventArgs e)
	{
		// Reads IsToggled from the view model, so this relies on the two-way binding having
		// already stored the switch's new value.
		if (viewmodel.IsToggled)
		{
			viewmodel.GetVINorLPInspect();
		}
		else
		{
			viewmodel.GetInspectionHistory();
		}
	}
}
