/*
 * Builds one history row: a transparent view wrapping a flat, rounded frame whose background
 * follows the app theme, which hosts a view drawn by a shared control template from application
 * resources.
 */
using EvdeVik.Models;
using EvdeVik.Models.VehicleInspection;
using EvdeVik.Resx;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace EvdeVik.Views;

public partial class VehicleInspectionHistoryPage : BaseContentPage
{
	private sealed class ResultRowTemplate
	{
		internal object LoadDataTemplate()
		{
			var root = new ContentView
			{
				BackgroundColor = Colors.Transparent,
			};

			var frame = new Frame
			{
				Padding = new Thickness(0),
				CornerRadius = 8,
				HasShadow = false,
			};
			// Light theme takes LightestGray, dark takes DarkBackgroundColor; a missing key passes
			// null.
			frame.SetAppThemeColor(
				VisualElement.BackgroundColorProperty,
				FindResource("LightestGray") as Color,
				FindResource("DarkBackgroundColor") as Color);

			var row = new ContentView
			{
				ControlTemplate = FindResource("ResultRowControl") as ControlTemplate,
				BackgroundColor = Colors.Transparent,
			};

			frame.Content = row;
			root.Content = frame;
			return root;
		}

		/// <summary>
		/// Yields null when no application exists or the key is absent, instead of throwing.
		/// </summary>
		private static object? FindResource(string key)
		{
			var resources = Application.Current?.Resources;
			if (resources != null && resources.TryGetValue(key, out var value))
				return value;
			return null;
		}
	}
}
