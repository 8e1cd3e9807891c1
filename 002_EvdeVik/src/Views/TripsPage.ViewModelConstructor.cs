/*
 * Loads the trips page's markup, then binds the page to its own new trips view model.
 */
using Microsoft.Extensions.Configuration;
using CommunityToolkit.Maui.Core.Extensions;
using VehicleInspection.ViewModels;
using EvdeVik.Models;
namespace EvdeVik.Views;

public partial class TripsPage : BaseContentPage
{
	public TripsPage()
	{
		InitializeComponent();
		// Each page construction creates a separate view model instance.
		BindingContext = new TripsViewModel();
	}

}
