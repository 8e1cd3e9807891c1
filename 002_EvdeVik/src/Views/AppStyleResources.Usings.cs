using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace EvdeVik.Views
{
	public partial class AppStyleResources : ResourceDictionary
	{
	}
}
