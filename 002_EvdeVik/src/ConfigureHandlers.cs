/*
 * Changes how Android draws MAUI input controls by appending named actions to the global handler
 * mappers. Pickers and date and time pickers lose their background, margins and padding and are
 * centered; editors and entries get a transparent background or tint; and NoLineEditor scrolls its
 * own text. Buttons and borders get their native visibility set directly whenever IsVisible
 * changes. Appended actions apply to every control of that type whose handler is created after
 * Configure runs, so Configure has to run before those controls appear.
 */
using Android.Content;
using EvdeVik.Helpers.CustomControls;
using Color = Microsoft.Maui.Graphics.Color;
using Android.Graphics.Drawables;
using Android.Content.Res;
using Android.Views;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using EvdeVik.Platforms.Android;
using Application = Android.App.Application;
using Android.Graphics;

namespace EvdeVik;

public static class ConfigureHandlers
{
	static Color _accentColor;

	public static void Configure()
    {
        // The changes apply only if the native view is already attached to a window when this
        // action runs; otherwise the picker keeps its default background and margins.
        Microsoft.Maui.Handlers.PickerHandler.Mapper.AppendToMapping("Picker_RemoveBorder", (handler, view) =>
        {
            if (handler.PlatformView.IsAttachedToWindow)
            {
                handler.PlatformView.Background = null;

                // The new layout params are copied from the current ones, so width and height are
                // kept while all four margins are set to zero.
                ViewGroup.MarginLayoutParams layoutLayoutParams = new ViewGroup.MarginLayoutParams(handler.PlatformView.LayoutParameters);
                layoutLayoutParams.SetMargins(0, 0, 0, 0);

                handler.PlatformView.LayoutParameters = layoutLayoutParams;
                handler.PlatformView.LayoutParameters = layoutLayoutParams;
                handler.PlatformView.SetPadding(0, 0, 0, 0);

                handler.PlatformView.Gravity = GravityFlags.CenterHorizontal;

                handler.PlatformView.SetPadding(0, 0, 0, 0);
            }
        });

        Microsoft.Maui.Handlers.ScrollViewHandler.Mapper.AppendToMapping("Disable_Bounce", (handler, view) =>
        {
        });


		// A transparent background and a transparent background tint together remove the underline
		// that an Android edit text draws.
		Microsoft.Maui.Handlers.EditorHandler.Mapper.AppendToMapping("no_line", (handler, view) =>
		{
			if (handler.PlatformView != null)
			{
				handler.PlatformView.Background = null;

				handler.PlatformView.SetBackgroundColor(Android.Graphics.Color.Transparent);
				handler.PlatformView.BackgroundTintList =
				Android.Content.Res.ColorStateList.ValueOf(Microsoft.Maui.Controls.Compatibility.Platform.Android.ColorExtensions.ToAndroid(Microsoft.Maui.Graphics.Colors.Transparent));
			}

			// Puts the scrollbars inside the padding and sets a scrolling movement method, so long
			// text scrolls inside the editor instead of growing it.
			if (handler.VirtualView is NoLineEditor)
			{
				handler.PlatformView.ScrollBarStyle = ScrollbarStyles.InsideInset;
				handler.PlatformView.OverScrollMode = OverScrollMode.Always;
				handler.PlatformView.VerticalScrollBarEnabled = true;
				handler.PlatformView.MovementMethod = Android.Text.Method.ScrollingMovementMethod.Instance;
			}
		});

		// Subscribes inside the mapping so that every later IsVisible change maps the button's
		// visibility straight to the Android view's Visibility through
		// ToPlatformVisibility.
		Microsoft.Maui.Handlers.ButtonHandler.Mapper.AppendToMapping("FixButtonNotVisible", (handler, view) =>
		{
			if (view is Button button)
			{
				button.PropertyChanged -= OnVisibilityPropertyChanged;
				button.PropertyChanged += OnVisibilityPropertyChanged;
			}
		});

		// Applies the same IsVisible handling to Border, reading visibility through IView.
		Microsoft.Maui.Handlers.BorderHandler.Mapper.AppendToMapping("FixBorderNotVisible", (handler, view) =>
		{
			if (view is Border border)
			{
				border.PropertyChanged -= OnVisibilityPropertyChanged;
				border.PropertyChanged += OnVisibilityPropertyChanged;
			}
		});

		// Date pickers get the same treatment as pickers, and it applies only when the view is
		// already attached to a window.
		Microsoft.Maui.Handlers.DatePickerHandler.Mapper.AppendToMapping("DatePicker_RemoveBorder", (handler, view) =>
		{
			if (handler.PlatformView.IsAttachedToWindow)
			{
				handler.PlatformView.Background = null;

				ViewGroup.MarginLayoutParams layoutLayoutParams = new ViewGroup.MarginLayoutParams(handler.PlatformView.LayoutParameters);
				layoutLayoutParams.SetMargins(0, 0, 0, 0);

				handler.PlatformView.LayoutParameters = layoutLayoutParams;
				handler.PlatformView.LayoutParameters = layoutLayoutParams;
				handler.PlatformView.SetPadding(0, 0, 0, 0);

				handler.PlatformView.Gravity = GravityFlags.CenterHorizontal;

				handler.PlatformView.SetPadding(0, 0, 0, 0);
			}
		});

		// Time pickers get the same treatment, under the same attachment condition.
		Microsoft.Maui.Handlers.TimePickerHandler.Mapper.AppendToMapping("TimePicker_RemoveBorder", (handler, view) =>
		{
			if (handler.PlatformView.IsAttachedToWindow)
			{
				handler.PlatformView.Background = null;

				ViewGroup.MarginLayoutParams layoutLayoutParams = new ViewGroup.MarginLayoutParams(handler.PlatformView.LayoutParameters);
				layoutLayoutParams.SetMargins(0, 0, 0, 0);

				handler.PlatformView.LayoutParameters = layoutLayoutParams;
				handler.PlatformView.LayoutParameters = layoutLayoutParams;
				handler.PlatformView.SetPadding(0, 0, 0, 0);

				handler.PlatformView.Gravity = GravityFlags.CenterHorizontal;

				handler.PlatformView.SetPadding(0, 0, 0, 0);
			}
		});

		// Appended after "no_line", so it runs second for every editor and leaves the background
		// cleared and transparent.
		Microsoft.Maui.Handlers.EditorHandler.Mapper.AppendToMapping("Editor_NoLine", (handler, view) =>
		{
            handler.PlatformView.Background = null;

			handler.PlatformView.SetBackgroundColor(Microsoft.Maui.Graphics.Colors.Transparent.ToPlatform());
		});
		// Only the tint is made transparent, which hides the entry underline while keeping the
		// entry's background drawable.
		Microsoft.Maui.Handlers.EntryHandler.Mapper.AppendToMapping("Entry_Noline_AddDone", (handler, view) =>
		{
			handler.PlatformView.BackgroundTintList =
			Android.Content.Res.ColorStateList.ValueOf(Microsoft.Maui.Graphics.Colors.Transparent.ToPlatform());
		});
    }

	private static void OnVisibilityPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
	{
		if (args.PropertyName == nameof(VisualElement.IsVisible) && sender is VisualElement element
			&& element.Handler?.PlatformView is Android.Views.View platformView)
		{
			// This is the fix. Set the Visibility manually rather than letting
			// the MAUI handler set it which has different and incorrect default behaviour
			platformView.Visibility = ((IView)element).Visibility.ToPlatformVisibility();
		}
	}
}
